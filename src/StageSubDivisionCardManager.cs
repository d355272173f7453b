/*
 * Fills one stage-selection card's UI from a StageSubDivisionManager.StageCardInformClass record
 * and starts that stage when the card is chosen. setcardInform copies the record into public
 * fields and writes each value to a main text and its shadow copy. It also turns on one crown
 * child per earned crown and decides whether the lock and previous-stage overlays show.
 * selectSubTheme later reads StageIndex, StageLevel and MyStep as set by setcardInform, so it
 * should follow a setcardInform call on a developed stage. For an undeveloped stage those fields
 * keep whatever values they already had.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageSubDivisionCardManager : MonoBehaviour {

    // 카드 정보
    public string Stagename;   // 스테이지 이름
    public int StageIndex;     // 스테이지 인덱스넘버
    public int StageLevel;     // 스테이지 난이도
    public float StageMaxPercent; // 스테이지 최고곙데
    public int StageMaxCoin;      // 스테이지 최고코인
    public int StageMaxCrown;     // 스테이지 최고별

    public Sprite StagePreview;

    // 스테이트 단계에서 그림을 보여주는 경우
    public Text StageNameText;
    public Text StageNameShadowText;
    public Image StagePrevieImage;
    public Text StageIndexText;
    public Text StageIndexShadowText;
    public Text StageLevelText;
    public Text StageLevelShadowText;
    public Text StageMaxPercentText;
    public Text StageMaxPercentShadowText;
    public Text StageMaxCoinText;
    public Text StageMaxCoinShadowText;
    public GameObject StageMaxCrownSet;
    public GameObject TopImage;
    public GameObject BottomImage;
    public Color TopColor;
    public Color BottomColor;

    public GameObject LockSet;
    public Text LockSetText;

    public GameObject StageLevelPointNumObject;
    public GameObject StageLevelPointPossibilityObject;

    public bool IsStageDeveloped;
    public GameObject IsntPassExStage;
    public Text IsntPassExStageText;

    /// <summary>
    /// Step index copied from input.StageStepIndex and passed on to
    /// InsDonDestroy.Ins.aSelectedStepIndex when the card is selected.
    /// </summary>
    private int MyStep;

    public int aMyStep { get { return MyStep; } set { MyStep = value; } }
    // 카드 정보 업데이트
    public void setcardInform(StageSubDivisionManager.StageCardInformClass input)
    {
        // An undeveloped stage shows both overlays and returns here, so no text, crown or stat
        // field on the card is updated for it.
        if(input.IsStageDeveloped == false)
        {
            IsntPassExStage.SetActive(true);
            LockSet.SetActive(true);
            return;
        }

        Stagename=input.StageName;  // 스테이지 이름
        StageNameText.text = Stagename;
        StageNameShadowText.text = Stagename;

        StageIndex=input.StageIndex; // 스테이지 인덱스넘버
        StageLevel=input.StageLevelIndex;   // 스테이지 난이도

        MyStep = input.StageStepIndex;

        StageMaxPercent=input.StageMaxPercent; // 스테이지 최고곙데
        StageMaxCoin=input.StageMaxCoin;      // 스테이지 최고코인
        StageMaxCrown=input.StageMaxCrown;     // 스테이지 최고별

        // The percent arrives as a fraction and is scaled by 100. For example, 0.456 gives 45.6,
        // which "N0" rounds to "46%". Any value of 1.0 or more is shown as a fixed "100%".
        if(StageMaxPercent*100 < 100)
        {
            StageMaxPercentText.text = (StageMaxPercent * 100f).ToString("N0") + "%";
            StageMaxPercentShadowText.text = (StageMaxPercent * 100f).ToString("N0") + "%";
        }
            
        else
        {
            StageMaxPercentText.text = "100%";
            StageMaxPercentShadowText.text = "100%";
        }
        



        // The coin display is capped at 100: a count of 42 shows "42", while 150 shows "100".
        if(StageMaxCoin < 100)
        {
            StageMaxCoinText.text = StageMaxCoin.ToString();
            StageMaxCoinShadowText.text = StageMaxCoin.ToString();
        }
            
        else
        {
            StageMaxCoinText.text = "100";
            StageMaxCoinShadowText.text = "100";
        }


        // For each crown earned, child 3+k is turned on and child 6+k is turned off. For example,
        // 2 crowns turn on children 3 and 4 and turn off 6 and 7, leaving 5 off and 8 on. The card
        // therefore depends on child order under StageMaxCrownSet. Children 0 to 2 are never
        // touched. Any count other than 0, 1 or 2, including negatives, takes the three-crown
        // branch.
        if (StageMaxCrown == 0)
        {
            StageMaxCrownSet.transform.GetChild(3).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(4).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(5).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(6).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(7).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(8).gameObject.SetActive(true);
        }
        else if (StageMaxCrown == 1)
        {
            StageMaxCrownSet.transform.GetChild(3).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(4).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(5).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(6).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(7).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(8).gameObject.SetActive(true);
        }
        else if (StageMaxCrown == 2)
        {
            StageMaxCrownSet.transform.GetChild(3).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(4).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(5).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(6).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(7).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(8).gameObject.SetActive(true);
        }
        else
        {
            StageMaxCrownSet.transform.GetChild(3).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(4).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(5).gameObject.SetActive(true);
            StageMaxCrownSet.transform.GetChild(6).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(7).gameObject.SetActive(false);
            StageMaxCrownSet.transform.GetChild(8).gameObject.SetActive(false);
        }

        // Every branch below runs only after the early return, where input.IsStageDeveloped is
        // already true, so LockSet always ends up off.
        if(StageLevel == 0)
        {
            if (!input.IsStageDeveloped)
            {
                LockSet.SetActive(true);
            }
            else
            {
                LockSet.SetActive(false);
            }

            // Level 0 cards never show the previous-stage overlay.
            IsntPassExStage.SetActive(false);
            
        }
        else if (StageLevel == 1)
        {
            if (!input.IsStageDeveloped)
            {
                LockSet.SetActive(true);
            }
            else
            {
                LockSet.SetActive(false);
            }

            // These checks run in order, and each later one can override the earlier ones. The
            // overlay is switched on only when the previous stage is not cleared. It is switched
            // off again if this stage is cleared, if the previous stage is not developed, or if a
            // percent above 0 is recorded. If the previous stage is cleared and no later check
            // applies, the overlay keeps its existing state.
            if (input.IsPreviousStageClear == false)
            {
                IsntPassExStage.SetActive(true);
            }

            if (input.IsStageClear == true)
            {
                IsntPassExStage.SetActive(false);
            }

            if (input.IsPreviosStageDeveloped == false)
            {
                IsntPassExStage.SetActive(false);
            }

            if (StageMaxPercent > 0)
            {
                IsntPassExStage.SetActive(false);
            }
        }
        else
        {
            if (!input.IsStageDeveloped)
            {
                LockSet.SetActive(true);
            }
            else
            {
                LockSet.SetActive(false);
            }

            // Above level 1, the overlay shows when either the previous stage, or the stage
            // checked by the IsPpreviousStage flags, is developed but not cleared. In every other
            // case it is hidden.
            if(input.IsPreviousStageClear == false && input.IsPreviosStageDeveloped == true)
            {
                IsntPassExStage.SetActive(true);
            }
            else if(input.IsPpreviousStageClear == false && input.IsPpreviousStageDeveloped == true)
            {
                IsntPassExStage.SetActive(true);
            }
            else
            {
                IsntPassExStage.SetActive(false);
            }
        }
    }


    // 해당 서브테마 들어가기
    public void selectSubTheme()
    {
        // 서브테마 넘버
        int num = StageIndex;

        // These values are stored on InsDonDestroy.Ins before StagePlay runs. The lookup below
        // needs a GameObject named exactly "StageManager" that has a StageManager component.
        InsDonDestroy.Ins.aStageLevel = StageLevel;
        InsDonDestroy.Ins.aSelectedStepIndex = MyStep;

        // 게임 신 시작 및 게임 보드 배치
        GameObject.Find("StageManager").GetComponent<StageManager>().StagePlay(num);
    }

}
