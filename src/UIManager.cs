using UnityEngine;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Back to the lobby, build index 1, the scene the logo screen opens.
    /// </summary>
    public void goHome()
    {
        SceneManager.LoadScene(1);
    }
}
