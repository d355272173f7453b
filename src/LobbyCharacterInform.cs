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
		// Does nothing when the character lobby is not in the scene.
		if (GameObject.Find("Horizontal Scroll SnapForCharacter") != null)
		{
			GameObject.Find("Horizontal Scroll SnapForCharacter").GetComponent<CharacterLobbyManager>().moveRightSelection(CharIndex);
		}
	}
}
