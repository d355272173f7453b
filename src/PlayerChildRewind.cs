using UnityEngine;

public class PlayerChildRewind : MonoBehaviour
{
	private bool IsFirst;

	public void rewind()
	{
		// A CamPoint-tagged object rewinds the camera point; any other object rewinds the skin.
		if (gameObject.CompareTag("CamPoint"))
		{
			PlayerMove.Ins.CameraPointRewind();
		}
		else
		{
			PlayerMove.Ins.CharacterSkinRewind();
		}
		PlayerMove.Ins.setIsOnObject(false);
	}
	private void OnEnable()
	{
		// The flag subscribes only on first enable, so re-enabling adds no duplicate OnDie
		// handler.
		if (!IsFirst)
		{
			Health.OnDie += rewind;
		}
		IsFirst = true;
	}
	private void OnDestroy()
	{
		Health.OnDie -= rewind;
	}
}
