/*
 * Drives the character lobby: it builds one scroll slot per character, shows the name, comment and
 * use state for the page in view, and runs the 1000-coin random draw. Ownership, coins and the
 * selected character live in InsCommon.Ins, and every panel refresh rereads them. Slots are built
 * in Awake so that Start and every later scroll event can reach character i as child i of
 * ScrollContent. A draw flows from getNewCharacter through the animationDelay coroutine, which
 * grants the character, and ends in closeGembleScreen. endScrollDrag shares SaveIndex and
 * PreviousIndex with the draw path to track which page is shown and which model is lifted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using System;
using DG.Tweening;

public class characterInfomation
{
    public int PossibleBuy;
    public String test1;
    public String test2;

}
//수명: 씬 시작부터 종료까지
[Serializable]
public class CharacterLobbyManager : MonoBehaviour
{
    public GameObject LobbyUISet;
    public GameObject MainButton;
    public GameObject NotCoinMessageSet;
    public GameObject AllBuyMessageSet;
    /// <summary>
    /// Shown only during a draw; the drawn character's model is parented under it.
    /// </summary>
    public GameObject GembleAnimationSet;
    public GameObject GembleBall;
    public GameObject GembleCloseButton;
    public GameObject PaperEffect;
    /// <summary>
    /// Holds the model spawned by animationDelay for the drawn character; closeGembleScreen
    /// destroys it.
    /// </summary>
    public GameObject TempGembleCharacter;
    public Text CoinText;
    public Text CoinText_S;
    public GameObject FadeBox;
    public GameObject UseButton;
    /// <summary>
    /// UseColor with UseButtonText[0] marks the page's character as the selected one; SelectColor
    /// with UseButtonText[1] marks an owned character that is not selected.
    /// </summary>
    public Color UseColor;
    public Color SelectColor;
    public Color DiableColor;
    public GameObject InAppBuyButton;
    public string[] UseButtonText;
    /// <summary>
    /// Page whose info panel is shown. Starting at -1 keeps the first endScrollDrag from taking its
    /// same-page early return.
    /// </summary>
    public int SaveIndex = -1;
    /// <summary>
    /// Page whose model is currently lifted. -1 means no model has been lifted yet.
    /// </summary>
    public int PreviousIndex = -1;

    public RectTransform ScrollContent;
    public GameObject CharacterScroll;
    public GameObject PageNumberText;
    /// <summary>
    /// Number of slots built. NameList, CommentList and BuyPattern are indexed by the same
    /// character index and need at least this many entries.
    /// </summary>
    public int CharacterNumber;
    private GameObject[] CharacterButtons;
    public GameObject CharacterButtonPrefab;
    public Material OriginalCharacterColor;
    public Material ShadowCharacterColor;

    public Text CharacterNameText;
    public string[] NameList;
    public Text CharacterCommnetText;
    public string[] CommentList;
    /// <summary>
    /// "0" marks a character that can be drawn. For any other value, checkCharacterMission looks
    /// for a mission that rewards that character.
    /// </summary>
    public string[] BuyPattern;
    public Material BuyCharacterColor;
    public Material DontBuyCharacterColor;
    public Material DontSelectCharacterColor;

    public List<characterInfomation> InfoList;
    public characterInfomation testinfoyo;
    public Image ScrollLeftColliderImage;
    public Image ScrollRightColliderImage;


    public Text CharacterMissionText;
    /// <summary>
    /// Found by object name in Start. checkCharacterMission reads MissionList from it.
    /// </summary>
    private MissionManager MissionInform;


    public GameObject Google_IOS_IAP_Manager;

    public Text HaveCharNum;

    /// <summary>
    /// Slots must exist before Start, because endScrollDrag there indexes ScrollContent children.
    /// </summary>
    private void Awake()
    {
       
        InitializeCharacter();
    }
    // Start is called before the first frame update
    void Start()
    {

        RectTransform trasfrom = ScrollContent.transform.GetChild(0).GetComponent<RectTransform>();
        // Both coin labels are always written together from InsCommon's total.
        CoinText.text = InsCommon.Ins.aTotalCoin.ToString();
        CoinText_S.text = InsCommon.Ins.aTotalCoin.ToString();
        haveCharNumRefresh();
        // With SaveIndex still -1, this first call fills the panel for the starting page and lifts
        // its model.
        endScrollDrag();

        MissionInform = GameObject.Find("MissionManager").GetComponent<MissionManager>();

    }



    /// <summary>
    /// Counts owned characters over aTotalCharacterEA, not CharacterNumber. With 3 owned, the label
    /// reads "3 명".
    /// </summary>
    public void haveCharNumRefresh()
    {
        int HaveCharNum_Int = 0;
       

        for (int i =0; i< InsCommon.Ins.aTotalCharacterEA; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i))
            {
                HaveCharNum_Int++;
            }
        }

        HaveCharNum.text = HaveCharNum_Int.ToString()+ " 명";





       
    }


    /// <summary>
    /// Builds the slots in index order, so child i of ScrollContent is character i. Later code
    /// reaches each model as GetChild(i).GetChild(0) and recolours its child 1 renderer and child 2
    /// subtree.
    /// </summary>
    public void InitializeCharacter()
    {
        CharacterButtons = new GameObject[CharacterNumber];
        for (int i = 0; i < CharacterNumber; i++)
        {
            //캐릭터 슬롯 하나하나의 원판을 생성합니다.
            GameObject CharacterSlot = Instantiate(CharacterButtonPrefab, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
            CharacterSlot.transform.SetParent(ScrollContent, false);  //slot 인스턴스의 parent 속성을 설정
            CharacterSlot.transform.localScale = new Vector3(1, 1, 1);
            CharacterSlot.name = "Character" + i.ToString();
            //각각의 캐릭터 원판에 캐릭터를 붙인다.

            GameObject CharacterModel = UnityEngine.Object.Instantiate(Resources.Load("CharSet/" + i.ToString()) as GameObject);
            // The model is attached before any collider image, so it stays the slot's first child.
            CharacterModel.transform.parent = CharacterSlot.transform;
            CharacterModel.transform.localScale = new Vector3(90, 90, 90);
            CharacterModel.transform.localPosition = new Vector3(154, -106, -35);


            // Edge collider images go only on the first and last slots. When CharacterNumber is 1,
            // both land on the same slot.
            if(i == 0)
            {
                Image ColliderImage = UnityEngine.Object.Instantiate(ScrollLeftColliderImage);
                ColliderImage.transform.parent = CharacterSlot.transform;
                ColliderImage.transform.localPosition = new Vector3(-250, -40, 0);
                ColliderImage.transform.localScale = new Vector3(1,1,1);
                ColliderImage.enabled = true;
            }
            if (i == CharacterNumber - 1)
            {
                Image ColliderImage = UnityEngine.Object.Instantiate(ScrollRightColliderImage);
                ColliderImage.transform.parent = CharacterSlot.transform;
                ColliderImage.transform.localPosition = new Vector3(400, 0, 0);
                ColliderImage.transform.localScale = new Vector3(1, 1, 1);
                ColliderImage.enabled = true;
            }



            // Only unowned models are greyed here; owned ones keep their prefab materials until a
            // later refresh assigns BuyCharacterColor.
            if (InsCommon.Ins.checkPurchasedCharacter(i) == false)
            {

                CharacterModel.transform.GetChild(1).GetComponent<Renderer>().material = DontBuyCharacterColor;
                recursiveItem(CharacterModel.transform.GetChild(2).gameObject, true);
            }

            CharacterModel.GetComponent<Animator>().SetLayerWeight(5,1);
            CharacterButtons[i] = CharacterSlot;
        }

    }


   

    /// <summary>
    /// Walks input and all its descendants depth-first. Every one that has a MeshRenderer gets
    /// DontBuyCharacterColor when dontbuy is true, or BuyCharacterColor otherwise.
    /// </summary>
    public void recursiveItem(GameObject input, bool dontbuy)
    {



        if (this.transform.childCount == 0)
        {
            return;
        }


        if (input.GetComponent<MeshRenderer>() != null)
        {
            if (dontbuy)
            {
                input.GetComponent<MeshRenderer>().material = DontBuyCharacterColor;
            }
            else
            {
                input.GetComponent<MeshRenderer>().material = BuyCharacterColor;
              
            }

        }

    

        for (int i = 0; i < input.transform.childCount; i++)
        {
            if (input.transform.GetChild(i) != null)
            {
                recursiveItem(input.transform.GetChild(i).gameObject, dontbuy);
            }
        }
    }

    /// <summary>
    /// Adds 1000 coins through InsCommon and redraws both coin labels.
    /// </summary>
    public void TestCoin()
    {

            InsCommon.Ins.changeTotalCoin(1000);
            CoinText.text = InsCommon.Ins.aTotalCoin.ToString();
            CoinText_S.text = InsCommon.Ins.aTotalCoin.ToString();
        

    }

    public void openNotCoinMessage()
    {
        NotCoinMessageSet.SetActive(true);
    }

    public void closeNotCoinMessage()
    {
        NotCoinMessageSet.SetActive(false);
    }

    public void openAllBuyMessage()
    {
        AllBuyMessageSet.SetActive(true);
    }

    public void closeAllBuyMessage()
    {
        AllBuyMessageSet.SetActive(false);
    }

    /// <summary>
    /// Runs at the end of a draw and sets the use button to the selected style (UseColor,
    /// UseButtonText[0]).
    /// </summary>
    public void openGembleCloseButton()
    {
        GembleCloseButton.SetActive(true);
        UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
        UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];
    }

    /// <summary>
    /// Undoes the state set by getNewCharacter and animationDelay. It re-enables the escape key,
    /// restores BGM from 0.3 to 1, shows the ball, hides the effect and close button, and destroys
    /// the drawn model.
    /// </summary>
    public void closeGembleScreen()
    {
        haveCharNumRefresh();
        MainButton.SetActive(true);
        GameObject.Find("LobbyManager").transform.GetComponent<LobbyManager>().aCanEscapeKey = true;
        AudioController.SetCategoryVolume("BGM", 1);
        

        CoinText.text = InsCommon.Ins.aTotalCoin.ToString();
        CoinText_S.text = InsCommon.Ins.aTotalCoin.ToString();

        GembleBall.gameObject.SetActive(true);
        PaperEffect.SetActive(false);

        Destroy(TempGembleCharacter);

        GembleCloseButton.SetActive(false);

        GembleAnimationSet.SetActive(false);

        // The panel is rebuilt for SaveIndex, the page left in view behind the draw, since the
        // draw may have granted that very character.
        if (InsCommon.Ins.checkPurchasedCharacter(SaveIndex))
        {

            CharacterNameText.text = NameList[SaveIndex];
            CharacterCommnetText.text = CommentList[SaveIndex];
            UseButton.SetActive(true);

            if (InsCommon.Ins.aSelectedCharacterIndex == SaveIndex)
            {
                InAppBuyButton.SetActive(false);
                UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];
            }
            else
            {
                InAppBuyButton.SetActive(false);
                UseButton.transform.GetChild(1).GetComponent<Image>().color = SelectColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[1];
            }

        }
        else
        {
            
            CharacterNameText.text = "???";
            CharacterCommnetText.text = "?????";
            UseButton.SetActive(false);
            InAppBuyButton.SetActive(true);


        }


        // Every slot is recoloured so that the newly owned character loses its unowned material.
        for (int i = 0; i < CharacterNumber; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i) == false)
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = DontBuyCharacterColor;
                recursiveItem(ScrollContent.transform.GetChild(i).GetChild(0).GetChild(2).gameObject, true);
            }
            else
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = BuyCharacterColor;
                recursiveItem(ScrollContent.transform.GetChild(i).GetChild(0).GetChild(2).gameObject, false);
            }
        }

    }

    /// <summary>
    /// Makes the character on the current scroll page the selected one and plays that character's
    /// select voice.
    /// </summary>
    public void useCharacterButton()
    {
        
        InsCommon.Ins.aSelectedCharacterIndex = GetComponent<HorizontalScrollSnap>()._currentPage;
        UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
        UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];

        // The clip path is built from the selected index: index 4 loads "CharSound/A_4/A4_3". The
        // clip is assigned to the first sub item before Play.
        AudioController.GetAudioItem("CharacterSelect").subItems[0].Clip = Resources.Load("CharSound/A_" + InsCommon.Ins.aSelectedCharacterIndex.ToString() + "/A" + InsCommon.Ins.aSelectedCharacterIndex.ToString() + "_3") as AudioClip;
        AudioController.Play("CharacterSelect");
    }

    /// <summary>
    /// Returns true when every character with pattern "0" is owned. With 5 such characters and all
    /// 5 owned, it gives 5 == 5, so true. With no pattern "0" characters at all, 0 == 0 also gives
    /// true.
    /// </summary>
    public bool checkAllBuy()
    {
        int PossibleBuyNumber = 0;
        int AlreadyBuyNumber = 0;
        //이미 산 것 중에 패턴이 0인 것
        for (int i = 0; i < CharacterNumber; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i) == true && BuyPattern[i] == "0")
            {
                AlreadyBuyNumber++;
               
             
            }
        }
        
        for(int i = 0; i < CharacterNumber; i++)
        {
            if(BuyPattern[i] == "0")
            {
                PossibleBuyNumber++;
            }
        }

        if(AlreadyBuyNumber == PossibleBuyNumber)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// The escape key is disabled before any branch, including the two early message paths.
    /// </summary>
    public void getNewCharacter()
    {
        GameObject.Find("LobbyManager").transform.GetComponent<LobbyManager>().aCanEscapeKey = false;
        CoinText.text = InsCommon.Ins.aTotalCoin.ToString();
        CoinText_S.text = InsCommon.Ins.aTotalCoin.ToString();
      
        // Returning here guarantees that at least one unowned pattern "0" character exists, so
        // calculateGembleCharacterIndex has a candidate whenever the draw starts.
        if(checkAllBuy())
        {
            openAllBuyMessage();
            return;
        }

        if (InsCommon.Ins.checkPurchasePossibility(-1000))
        {
            MainButton.SetActive(false);

            
            // TotalUseCoin grows by the 1000-coin price, and the same amount is then taken from
            // the coin total.
            InsNonGameData.Ins.TotalUseCoin = InsNonGameData.Ins.TotalUseCoin + 1000;
            InsCommon.Ins.changeTotalCoin(-1000);

            GembleAnimationSet.SetActive(true);
            LobbyUISet.SetActive(false);
            // closeGembleScreen restores this volume to 1.
            AudioController.SetCategoryVolume("BGM", 0.3f);
            GembleBall.transform.DOShakePosition(2, 1, 10);
            StartCoroutine(animationDelay());
        }
        else
        {
            openNotCoinMessage();
        }
    }

    /// <summary>
    /// Picks uniformly among unowned pattern "0" characters. The int overload of RandomRange
    /// excludes its max, so with candidates {2, 5, 9}, a roll of 1 returns character 5.
    /// </summary>
    public int calculateGembleCharacterIndex()
    {
       

        //뽑기로 획득 가능한 후보들을 산다.
        int index = 0;

        List<int> PossibleRotationList = new List<int>();
        for (int i = 0; i < CharacterNumber; i++)
        {

            if (!InsCommon.Ins.checkPurchasedCharacter(i) && BuyPattern[i] == "0")
            {
                PossibleRotationList.Add(i);
            }
        }

        index = UnityEngine.Random.RandomRange(0, PossibleRotationList.Count);

        return PossibleRotationList[index];
    }



    /// <summary>
    /// Reports achievement progress at 5 per owned character, capped at 100 from 20 characters on.
    /// </summary>
    void havaCharCheck()
    {

        

        int haveCharCount = 0;
        for (int i = 0; i < InsCommon.Ins.aTotalCharacterEA; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i))
            {
                haveCharCount++;
            }
        }
        // 7 owned reports 35; 20 or more reports 100.
        if (haveCharCount >= 20)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100, null);
        }
        else
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", haveCharCount * 5, null);
        }
       

    }

    /// <summary>
    /// Timeline: a shake sound every 0.5 s four times, with the ball growing to 2x over 1 s from
    /// the third shake on. After a further 0.4 s the fade box flashes for 0.05 s, and the ball
    /// hides as the character is drawn and granted. Then Shot plays after 0.2 s, and Fanfare and
    /// the close button follow after 0.3 s.
    /// </summary>
    IEnumerator animationDelay()
    {
        yield return new WaitForSeconds(0.5f); AudioController.Play("Shake");
        yield return new WaitForSeconds(0.5f);  AudioController.Play("Shake");
        yield return new WaitForSeconds(0.5f);  AudioController.Play("Shake");
        GembleBall.transform.DOScale(new Vector3(2, 2, 2), 1f);
        yield return new WaitForSeconds(0.5f);  AudioController.Play("Shake");
        yield return new WaitForSeconds(0.4f);
   
        FadeBox.GetComponent<Renderer>().enabled = true;

        yield return new WaitForSeconds(0.05f);
        
        FadeBox.GetComponent<Renderer>().enabled = false;
        GembleBall.gameObject.SetActive(false);

        // The pick is made before the grant, so the drawn character is still among the unowned
        // candidates.
        int RandomIndex = calculateGembleCharacterIndex();
        //새로운 캐릭터 획득
        InsCommon.Ins.changePurchasedCharacter(RandomIndex);
        // Progress is reported after the grant, so it counts the drawn character.
        havaCharCheck();


        // Child 0 of the close button shows the name and child 1 shows the comment.
        GembleCloseButton.transform.GetChild(0).GetComponent<Text>().text = NameList[RandomIndex];
        GembleCloseButton.transform.GetChild(1).GetComponent<Text>().text = CommentList[RandomIndex];


        TempGembleCharacter = Instantiate(Resources.Load("CharSet/" + RandomIndex.ToString()) as GameObject);

        TempGembleCharacter.transform.parent = GembleAnimationSet.transform;

        TempGembleCharacter.transform.localPosition = new Vector3(-0.15f, -0.84f, 1.61f);
        Animator characterAnimator = TempGembleCharacter.GetComponent<Animator>();
        characterAnimator.SetLayerWeight(0, 1);
        characterAnimator.SetLayerWeight(2, 0);
        characterAnimator.SetLayerWeight(3, 0);
        characterAnimator.SetLayerWeight(0, 0);
        characterAnimator.SetLayerWeight(4, 0);


        yield return new WaitForSeconds(0.2f);
        AudioController.Play("Shot");
        yield return new WaitForSeconds(0.3f);
        AudioController.Play("Fanfare");
        PaperEffect.SetActive(true);
        openGembleCloseButton();
        LobbyUISet.SetActive(true);
        // Resets the ball from the 2x tween so the next draw starts at normal size.
        GembleBall.transform.localScale = new Vector3(1,1,1) ;

    }


    /// <summary>
    /// Refreshes the panel for the scroll page in view and moves the lifted model to it. It returns
    /// early when the page has not changed, so repeated calls on one page do not lift the same
    /// model twice.
    /// </summary>
    public void endScrollDrag()
    {

        
        //뽑기 버튼 화면 갱신
        CoinText.text = InsCommon.Ins.aTotalCoin.ToString();
        CoinText_S.text = InsCommon.Ins.aTotalCoin.ToString();


        int PageIndex = GetComponent<HorizontalScrollSnap>()._currentPage;
        if (PageIndex == SaveIndex)
        {
            return;
        }
        SaveIndex = PageIndex;
        PageNumberText.GetComponent<Text>().text = (PageIndex + 1).ToString() + " / " + CharacterNumber.ToString();




        Vector3 previousVector = ScrollContent.transform.GetChild(PageIndex).GetChild(0).gameObject.transform.localPosition;
        ScrollContent.transform.GetChild(PageIndex).GetChild(0).gameObject.GetComponent<Animator>().SetTrigger("CharacterLobbySelected");
        // Lifts the model 50 up and 180 toward the camera on z. The same offset is reversed when
        // this page later becomes PreviousIndex.
        ScrollContent.transform.GetChild(PageIndex).GetChild(0).gameObject.transform.localPosition = new Vector3(previousVector.x, previousVector.y + 50, previousVector.z - 180);


        if (InsCommon.Ins.checkPurchasedCharacter(PageIndex))
        {

            CharacterNameText.text = NameList[PageIndex];
            CharacterCommnetText.text = CommentList[PageIndex];
            CharacterMissionText.text = "이미 획득";
            UseButton.SetActive(true);

            if (InsCommon.Ins.aSelectedCharacterIndex == PageIndex)
            {
                InAppBuyButton.SetActive(false);
                UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];
            }
            else
            {
                InAppBuyButton.SetActive(false);
                UseButton.transform.GetChild(1).GetComponent<Image>().color = SelectColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[1];
            }

        }
        else
        {
            
            InAppBuyButton.SetActive(true);
            CharacterNameText.text = "???";
            CharacterCommnetText.text = "?????";
            CharacterMissionText.text = checkCharacterMission(PageIndex);
            UseButton.SetActive(false);
           
        }
        AudioController.Play("PageMove");
        SaveIndex = PageIndex;

        // On the first run there is no earlier lifted model to lower, so PreviousIndex is only set
        // to 0. The recolour loop is skipped on this run.
        if (PreviousIndex == -1)
        {
            PreviousIndex = 0;
            return;
        }
        
        Vector3 existVector = ScrollContent.transform.GetChild(PreviousIndex).GetChild(0).gameObject.transform.localPosition;
        // Lowers the model on the previous page by the same 50 and 180 it was lifted by.
        ScrollContent.transform.GetChild(PreviousIndex).GetChild(0).gameObject.transform.localPosition = new Vector3(existVector.x, existVector.y - 50, existVector.z + 180);
      
        ScrollContent.transform.GetChild(PreviousIndex).GetChild(0).gameObject.GetComponent<Animator>().SetTrigger("CharacterLobbyIdle");

        PreviousIndex = PageIndex;

        // Recolours every slot from current ownership, like closeGembleScreen does.
        for (int i = 0; i < CharacterNumber; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i) == false)
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = DontBuyCharacterColor;
                recursiveItem(ScrollContent.transform.GetChild(i).GetChild(0).GetChild(2).gameObject, true);
            }
            else
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = BuyCharacterColor;
                recursiveItem(ScrollContent.transform.GetChild(i).GetChild(0).GetChild(2).gameObject, false);
            }
        }
    }

    /// <summary>
    /// Redraws the coin labels and re-reports achievement progress.
    /// </summary>
    public void refresh()
    {
        CoinText.text = InsCommon.Ins.aTotalCoin.ToString();
        CoinText_S.text = InsCommon.Ins.aTotalCoin.ToString();
        havaCharCheck();
    }

    /// <summary>
    /// Steps one page at a time toward input and refreshes after each step. For example, with
    /// SaveIndex 2 and input 5, it calls NextScreen 3 times. When input equals SaveIndex, the count
    /// is 0 and nothing moves.
    /// </summary>
    public void moveRightSelection(int input)
    {
        int count = 0;
        bool dir = false;
        if ( input > SaveIndex )
        {
            count = input - SaveIndex;
            dir = true;
        }
        else
        {
            count = SaveIndex - input;
            dir = false;
        }

        for(int i = 0; i < count; i++)
        {
            if(dir)
            {
                AudioController.Play("PageMove");
                GetComponent<HorizontalScrollSnap>().NextScreen();
            }
            else
            {
                AudioController.Play("PageMove");
                GetComponent<HorizontalScrollSnap>().PreviousScreen();
            }
            // Runs on every step, so each intermediate page goes through the same lift and lower
            // pairing.
            endScrollDrag();
        }

    }

   /// <summary>
   /// Returns the text telling how an unowned character is obtained: the draw text for pattern "0",
   /// otherwise the part of a rewarding mission's MissionInfo before the first '/', or "empty" when
   /// no mission matches.
   /// </summary>
   public String checkCharacterMission(int index)
    {
        string returnValue;
        if (BuyPattern[index] == "0")
        {
            returnValue = "뽑기로 획득가능";
        }
        else
        {
            returnValue = "empty";

            // The search starts at entry 1, so entry 0 is never matched. A later match overwrites
            // an earlier one.
            for (int i = 1; i < MissionInform.MissionList.Length; i++)
            {
                //동일한 캐릭터를 갖는지 체크
                if(index == MissionInform.MissionList[i].RewardAmount)
                {
                    //몇 거리를 체크해야하는지
                    String[] missionInfoParts = MissionInform.MissionList[i].MissionInfo.Split('/');
                    // For a MissionInfo of "A/B", the text shown is "A".
                    returnValue = missionInfoParts[0];

                }
            }

        }

        return returnValue;
    }

    /// <summary>
    /// Plays the fanfare and rebuilds the page panel, slot materials and owned count from InsCommon
    /// state.
    /// </summary>
    public void buyCharacter_IAP()
    {
        havaCharCheck();
        AudioController.Play("Fanfare");
        refreshCharacter();
        havaCharCheck();
        haveCharNumRefresh();
    }

    /// <summary>
    /// Does the same panel and recolour work as endScrollDrag for the current page, but with no
    /// same-page early return and no lifting or lowering of models.
    /// </summary>
    public void refreshCharacter()
    {

        int PageIndex = GetComponent<HorizontalScrollSnap>()._currentPage;
       

    
        if (InsCommon.Ins.checkPurchasedCharacter(PageIndex))
        {

            CharacterNameText.text = NameList[PageIndex];
            CharacterCommnetText.text = CommentList[PageIndex];
            CharacterMissionText.text = "이미 획득";
            UseButton.SetActive(true);

            if (InsCommon.Ins.aSelectedCharacterIndex == PageIndex)
            {
                InAppBuyButton.SetActive(false);
                UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];
            }
            else
            {
                InAppBuyButton.SetActive(false);
                UseButton.transform.GetChild(1).GetComponent<Image>().color = SelectColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[1];
            }

        }
        else
        {

            InAppBuyButton.SetActive(true);
            CharacterNameText.text = "???";
            CharacterCommnetText.text = "?????";
            CharacterMissionText.text = checkCharacterMission(PageIndex);
            UseButton.SetActive(false);

        }


        for (int i = 0; i < CharacterNumber; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i) == false)
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = DontBuyCharacterColor;
                recursiveItem(ScrollContent.transform.GetChild(i).GetChild(0).GetChild(2).gameObject, true);
            }
            else
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = BuyCharacterColor;
                recursiveItem(ScrollContent.transform.GetChild(i).GetChild(0).GetChild(2).gameObject, false);
            }
        }


        // Recounts owned characters the same way haveCharNumRefresh does.
        int haveCharCount = 0;
        for (int i = 0; i < InsCommon.Ins.aTotalCharacterEA; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i))
            {
                haveCharCount++;
            }
        }
        HaveCharNum.text = haveCharCount.ToString() + " 명";
    }

    /// <summary>
    /// Asks UnityAdsManager to show ad 4; any coin reward is handled outside this class.
    /// </summary>
    public void getCoinWithUnityAds()
    {

        UnityAdsManager.Ins.ShowAd(4);
    }
}
