using UnityEngine;

public class LobbyCharacterInform : MonoBehaviour
{
	public GameObject CharObject;

	public int CharIndex;

	public string CharName;

	public string CharDesc;

	public string CharMission;

	public int CharBuyPattern;

	public Sprite CharImage;

	public int MissionNum;
	public void selectCharImageButton()
	{
		// Does nothing when no "CharacterSet" object is in the scene.
		if (GameObject.Find("CharacterSet") != null)
		{
			GameObject.Find("CharacterSet").GetComponent<LobbyCharManager>().selectCharIcon(CharIndex);
		}
	}
}
