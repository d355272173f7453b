/*
 * Starts a ranked stage if the player has set a nickname. Otherwise it activates the first child
 * of the RankNicknameSetting object, when that object exists, and returns without starting.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankCardInformManager : MonoBehaviour
{
    public int StageIndex;

	public void startStageWithIndex()
   {
			if (PlayerPrefs.GetInt("IsSetNickName", 0) == 0) {	
               if(GameObject.Find("RankNicknameSetting") != null) {
				    GameObject.Find("RankNicknameSetting").transform.GetChild(0).gameObject.SetActive(true);
               }    
               return;
			}
			// These shared values are set before StagePlay is called with this card's StageIndex.
			InsDonDestroy.Ins.aIsRankMode = true;

			InsDonDestroy.Ins.aSelectedStepIndex = 1;
			InsDonDestroy.Ins.aStageLevel = 2;
            GameObject.Find("StageManager").GetComponent<StageManager>().StagePlay(StageIndex);
   }
}
