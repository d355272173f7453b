// Stand-in for the UI Extensions' HorizontalScrollSnap (namespace UnityEngine.UI.Extensions):
// a paged scroll whose pages are the children of its content transform. No drawing or dragging.
namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : MonoBehaviour
    {
        /// <summary>The content transform whose children are the pages.</summary>
        public Transform Content;
        public int _currentPage;

        int pageCount { get { return (Content != null ? Content : transform).childCount; } }

        public int CurrentPage { get { return _currentPage; } set { GoToScreen(value); } }
        public void GoToScreen(int screenIndex)
        {
            if (screenIndex >= 0 && screenIndex < pageCount) _currentPage = screenIndex;
        }
        public void NextScreen() { GoToScreen(_currentPage + 1); }
        public void PreviousScreen() { GoToScreen(_currentPage - 1); }
    }
}
