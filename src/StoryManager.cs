/*
 * Steps through the Cartoon sprites in one Image, one page at a time. Each step resets the view's
 * pose and plays the DOTween animation whose id is the new page index. OnEnable always restarts at
 * page 0. Pressing next on the second-to-last page shows the last page shrunk, and pressing again
 * closes the story. DoPauseContol pauses tweens by id and applies a fixed pose; id 7 hides the
 * whole view.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StoryManager : MonoBehaviour
{
	public Sprite[] Cartoon;
	public GameObject CartoonView;
	public GameObject NextBtn;
	public GameObject PrevBtn;
	public GameObject Text;
	public GameObject Closebtn;
	/// <summary>
	/// Index into Cartoon, and also the tween id as a string, so animation ids must match page
	/// indices.
	/// </summary>
	private int CurrentPage;
	private void OnEnable()
	{
		NextBtn.GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
		CartoonView.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		NextBtn.SetActive(true);
		CartoonView.SetActive(true);
		CartoonView.transform.localPosition = new Vector3(0f, 0f, 0f);
		CartoonView.transform.localScale = new Vector3(1f, 1f, 1f);
		CartoonView.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		CurrentPage = 0;
		CartoonView.GetComponent<Image>().sprite = Cartoon[CurrentPage];
		PrevBtn.SetActive(false);
		Text.SetActive(true);
		Closebtn.SetActive(true);
	}
	private void OnDisable()
	{
		// Hiding child 0 and rewinding the tween here lets the next OnEnable start from a clean
		// view.
		CartoonView.transform.GetChild(0).gameObject.SetActive(false);
		CartoonView.GetComponent<DOTweenAnimation>().DOPause();
		CartoonView.GetComponent<DOTweenAnimation>().DORewind();
	}
	public void nextBtn()
	{
		if (CurrentPage == Cartoon.Length - 1)
		{
			closeStory();
			return;
		}
		// Entering the final page: for example, with 8 sprites, page 6 moves to 7 at scale 0.3.
		// Position and rotation are not reset, and no sound plays.
		if (CurrentPage == Cartoon.Length - 2)
		{
			Text.SetActive(false);
			PrevBtn.SetActive(false);
			CurrentPage++;
			CartoonView.GetComponent<Image>().sprite = Cartoon[CurrentPage];
			CartoonView.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			CartoonView.GetComponent<DOTweenAnimation>().DOPause();
			CartoonView.GetComponent<DOTweenAnimation>().DOPlayById(CurrentPage.ToString());
			return;
		}
		// Only the step from page 1 to page 2 shows child 0; every other forward step hides it.
		if (CurrentPage == 1)
		{
			CartoonView.transform.GetChild(0).gameObject.SetActive(true);
		}
		else
		{
			CartoonView.transform.GetChild(0).gameObject.SetActive(false);
		}
		PrevBtn.SetActive(true);
		CurrentPage++;
		CartoonView.GetComponent<Image>().sprite = Cartoon[CurrentPage];
		CartoonView.transform.localPosition = new Vector3(0f, 0f, 0f);
		CartoonView.transform.localScale = new Vector3(1f, 1f, 1f);
		CartoonView.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		CartoonView.GetComponent<DOTweenAnimation>().DOPause();
		CartoonView.GetComponent<DOTweenAnimation>().DOPlayById(CurrentPage.ToString());
		AudioController.Play("PageMove");
	}
	public void prevBtn()
	{
		// Arriving at page 0 hides the back button because there is no earlier page.
		if (CurrentPage == 1)
		{
			PrevBtn.SetActive(false);
		}
		// Child 0 belongs to page 2 only, so it is hidden on the way back.
		CartoonView.transform.GetChild(0).gameObject.SetActive(false);
		CurrentPage--;
		CartoonView.GetComponent<Image>().sprite = Cartoon[CurrentPage];
		CartoonView.transform.localPosition = new Vector3(0f, 0f, 0f);
		CartoonView.transform.localScale = new Vector3(1f, 1f, 1f);
		CartoonView.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		CartoonView.GetComponent<DOTweenAnimation>().DOPause();
		CartoonView.GetComponent<DOTweenAnimation>().DOPlayById(CurrentPage.ToString());
		AudioController.Play("PageMove");
	}
	public void DoPauseContol(int id)
	{
		// Pauses every tween with this id before the pose change below is applied.
		CartoonView.GetComponent<DOTweenAnimation>().DOPauseAllById(id.ToString());
		if (id == 4)
		{
			CartoonView.transform.localRotation = Quaternion.Euler(0f, 0f, 12f);
		}
		if (id == 5)
		{
			CartoonView.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
		}
		if (id == 6)
		{
			CartoonView.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			// Starts the next page's tween without changing CurrentPage.
			CartoonView.GetComponent<DOTweenAnimation>().DOPlayById((CurrentPage + 1).ToString());
		}
		if (id == 7)
		{
			// Fades and hides the view, then disables this object, which runs OnDisable; OnEnable
			// restores these settings.
			CartoonView.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			NextBtn.SetActive(false);
			CartoonView.SetActive(false);
			gameObject.SetActive(false);
		}
	}
	public void closeStory()
	{
		AudioController.Play("PageMove");
		gameObject.SetActive(false);
	}
}
