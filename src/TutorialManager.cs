/*
 * At start, either shows the tutorial for the control scheme saved under "Controller" or destroys
 * the tutorial objects. CloseTuto and OpenTuto then toggle TutoUI.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
	public GameObject TutoUI;
	public List<GameObject> TutoUIController;
	public List<GameObject> Left;
	public List<GameObject> Right;
	public List<GameObject> Jump;
	private void Start()
	{
		if (InsCommon.Ins.aTutorialCount < 2 && !InsNonGameData.Ins.aIsChallengeMode)
		{
			TutoUI.SetActive(true);
			// Left, Right and Jump are indexed by the same scheme index, so they need at least as
			// many entries as TutoUIController.
			TutoUIController[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
			for (int i = 0; i < TutoUIController.Count; i++)
			{
				if (PlayerPrefs.GetInt("Controller", 0) != i)
				{
					// Tweens of the schemes not in use are paused, leaving only the chosen one
					// animating.
					Left[i].GetComponent<DOTweenAnimation>().DOPause();
					Right[i].GetComponent<DOTweenAnimation>().DOPause();
					Jump[i].GetComponent<DOTweenAnimation>().DOPause();
				}
			}
		}
		else
		{
			Object.Destroy(GameObject.Find("TutorialTrigger").gameObject);
			Object.Destroy(GameObject.Find("TutorialCanvas").gameObject);
		}
	}
	public void CloseTuto()
	{
		if (TutoUI != null)
		{
			TutoUI.SetActive(false);
		}
	}
	public void OpenTuto()
	{
		if (TutoUI != null)
		{
			TutoUI.SetActive(true);
		}
	}
}
