/*
 * Stores one ranking row's values as strings. showContentInform copies the rank, nickname and
 * score into their Text fields and loads the character sprite named by CharacterIndex.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankingInformManager : MonoBehaviour {

    public Text RankingText;
    public Image NationImage;
    public Image IconImage;
    public Text NickNameText;
    public Text ScoreText;
    public Image CharacterImage;

    public string Rank;
    public string NationCode;
    public string NickName;
    public string Score;
    public string CharacterIndex;

    public Image RankBackgroundImage;
	// Use this for initialization
	void Start () {
        
	}
	public void showContentInform() {
      RankingText.text = Rank;
      NickNameText.text = NickName;
      ScoreText.text = Score;
      // The path is "CharImage/" plus CharacterIndex, so index "3" loads CharImage/3 from a
      // Resources folder. Resources.Load gives null when no sprite exists there.
      Sprite CharacterSprite = Resources.Load("CharImage/" + CharacterIndex, typeof(Sprite)) as Sprite;
      CharacterImage.sprite = CharacterSprite;
    }
}
