/*
 * Each frame, turns a needle and shows the remaining heart wait. The needle starts at -90 degrees
 * and turns 3 degrees per accrued second.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerManager : MonoBehaviour
{
	public Text CountTimeText;

	public GameObject TimeNidle;

	private void Update()
	{
		if (!InsCommon.Ins.aIsWaitingHeart)
		{
			TimeNidle.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
			CountTimeText.text = "120초";
		}
		else
		{
			// For example, 10 accrued seconds put the needle at -120 degrees.
			TimeNidle.transform.rotation = Quaternion.Euler(0f, 0f, -90 - 3 * (int)InsCommon.Ins.aAccureTime);
			int remainingSeconds = InsDonDestroy.Ins.HeartWaitingTime - (int)InsCommon.Ins.aAccureTime;
			CountTimeText.text = remainingSeconds.ToString("N0") + "초";
		}
	}
}
