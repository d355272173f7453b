/*
 * Runs the character lobby: it fills a snap-scroll with one slot per character, lifts the focused
 * slot forward, and handles a coin-paid random draw. InitializeCharacter builds the slots in
 * Awake, and Start then focuses the first page through endScrollDrag. getNewCharacter checks and
 * spends coins, then starts animationDelay. That coroutine picks and grants a character and shows
 * the reveal. closeGembleScreen then refreshes the name, comment, use button and slot materials.
 * Purchase, selection and coin state live in InsCommon.Ins; SaveIndex and PreviousIndex carry the
 * focused and last lifted page between calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class InAppLobbyManager : MonoBehaviour
{
    //Canvas Object
    public GameObject LobbyUISet;
    public GameObject NotCoinMessageSet;
    public GameObject AllBuyMessageSet;
    public GameObject GembleAnimationSet;
    public GameObject GembleBall;
    public GameObject GembleCloseButton;
    public GameObject PaperEffect;
    public GameObject TempGembleCharacter;
    public GameObject UseButton;
    /// <summary>
    /// UseColor with UseButtonText[0] marks the shown character as the one in use; SelectColor with
    /// UseButtonText[1] marks one that can still be chosen.
    /// </summary>
    public Color UseColor;
    public Color SelectColor;
    public Color DiableColor;
    public string[] UseButtonText;

    public RectTransform ScrollContent;
    public GameObject CharacterScroll;
    public GameObject PageNumberText;

    public int CharacterNumber;
    private GameObject[] CharacterButtons;
    public GameObject CharacterButtonPrefab;
    public Material OriginalCharacterColor;
    public Material ShadowCharacterColor;

    //CharacterName Text Object
    public Text CharacterNameText;
    public string[] NameList;
    public Text CharacterCommnetText;
    public string[] CommentList;
    /// <summary>
    /// Indexed by character number; an entry of "0" marks a character that the random draw can hand
    /// out.
    /// </summary>
    public string[] BuyPattern;

    public Material BuyCharacterColor;
    public Material DontBuyCharacterColor;
    public Material DontSelectCharacterColor;

    public GameObject Character;

    /// <summary>
    /// -1 means no page has been focused yet, so the first endScrollDrag never takes its early
    /// return, because pages start at 0.
    /// </summary>
    public int SaveIndex = -1;
    /// <summary>
    /// -1 marks the very first endScrollDrag call, which has no earlier slot to push back.
    /// </summary>
    public int PreviousIndex = -1;

    private void Awake()
    {
        // Builds the slots before Start reads them, as the current lobby does.
        InitializeCharacter();
    }

	// Use this for initialization
	void Start ()
    {
        // Lifts the starting page's slot and records it in SaveIndex, which closeGembleScreen
        // later reads.
        endScrollDrag();
        Animator animator = Character.GetComponent<Animator>();
        animator.SetLayerWeight(6, 1);
    }

    public void InitializeCharacter()
    {
        // Slot i shows the prefab at Resources path CharSet/i, so CharacterNumber must not exceed
        // the prefabs that exist there.
        CharacterButtons = new GameObject[CharacterNumber];
        for (int i = 0; i < CharacterNumber; i++)
        {
            GameObject CharacterButton = Instantiate(CharacterButtonPrefab, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
            // Passing false keeps the prefab's local values under the scroll content rather than
            // keeping its world position.
            CharacterButton.transform.SetParent(ScrollContent, false);
            CharacterButton.transform.localScale = new Vector3(1f, 1f, 1f);
            CharacterButton.name = "Character" + i.ToString();

            GameObject CharacterSet = Instantiate(Resources.Load("CharSet/" + i.ToString()) as GameObject);
            CharacterSet.transform.parent = CharacterButton.transform;
            CharacterSet.transform.localScale = new Vector3(90f, 90f, 90f);
            CharacterSet.transform.localPosition = new Vector3(154f, -106f, -35f);

            // Characters not owned yet get the not-bought material on the model's child 1;
            // closeGembleScreen later redoes this for every slot.
            if (!InsCommon.Ins.checkPurchasedCharacter(i))
            {
                CharacterSet.transform.GetChild(1).GetComponent<Renderer>().material = DontBuyCharacterColor;
            }
            
            CharacterSet.GetComponent<Animator>().SetLayerWeight(5, 1);
            CharacterButtons[i] = CharacterButton;
        }   
    }
    
    public void TestCoin()
    {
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

    public void openGembleCloseButton()
    {
        GembleCloseButton.SetActive(true);
        UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
        UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];
    }

    public void closeGembleScreen()
    {
        PaperEffect.SetActive(false);
        Destroy(TempGembleCharacter);
        GembleCloseButton.SetActive(false);
        GembleAnimationSet.SetActive(false);

        // SaveIndex is the page endScrollDrag last focused, so after a draw the details shown are
        // for that page, not for the drawn character.
        if (InsCommon.Ins.checkPurchasedCharacter(SaveIndex))
        {
            CharacterNameText.text = NameList[SaveIndex];
            CharacterCommnetText.text = CommentList[SaveIndex];
            UseButton.SetActive(true);

            if (InsCommon.Ins.aSelectedCharacterIndex == SaveIndex)
            {
                UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];
            }
            else
            {
                UseButton.transform.GetChild(1).GetComponent<Image>().color = SelectColor;
                UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[1];
            }
        }
        else
        {
            // Placeholders hide the name and comment of characters not owned, and hiding the use
            // button blocks selecting them.
            CharacterNameText.text = "???";
            CharacterCommnetText.text = "?????";
            UseButton.SetActive(false);
        }
        
        // Recolours every slot because the draw may have just granted one; the path reaches child
        // 1 of each slot's first child.
        for(int i=0; i <CharacterNumber;i++)
        {
            if (!InsCommon.Ins.checkPurchasedCharacter(i))
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = DontBuyCharacterColor;
            }
            else
            {
                ScrollContent.transform.GetChild(i).GetChild(0).GetChild(1).gameObject.GetComponent<Renderer>().material = BuyCharacterColor;
            }
        }
    }

    public void useCharacterButton()
    {
        // The chosen character is whatever page the snap-scroll is showing when the button is
        // pressed.
        InsCommon.Ins.aSelectedCharacterIndex = GetComponent<HorizontalScrollSnap>()._currentPage;
        UseButton.transform.GetChild(1).GetComponent<Image>().color = UseColor;
        UseButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = UseButtonText[0];
    }

    /// <summary>
    /// Returns true when every "0"-pattern character is owned. Example: patterns {"0","1","0"} with
    /// 0 and 2 owned gives 2 owned out of 2 possible, so true. With no "0" entries both counts are
    /// 0, which also gives true.
    /// </summary>
    public bool checkAllBuy()
    {
        int AlreadyBuyNumber = 0;

        for (int i = 0; i < CharacterNumber; i++)
        {
            if (InsCommon.Ins.checkPurchasedCharacter(i) == true && BuyPattern[i] == "0")
            {
                AlreadyBuyNumber++;
            }
        }

        int PossibleBuyNumber = 0;
        for (int i = 0; i < CharacterNumber; i++)
        {
            if (BuyPattern[i] == "0")
            {
                PossibleBuyNumber++;
            }
        }

        if (AlreadyBuyNumber == PossibleBuyNumber)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void getNewCharacter()
    {
        Debug.Log("뽑기로 뽑을 것이 남아있는지 검증한다");
        // When nothing is left to draw, the draw stops before any coins are checked or spent.
        if (checkAllBuy() == true)
        {
            openAllBuyMessage();
            return;
        }

        // A draw costs 1000 coins, and the same amount goes to both the check and the deduction.
        if (InsCommon.Ins.checkPurchasePossibility(-1000))
        {
            InsCommon.Ins.changeTotalCoin(-1000);
            
            GembleAnimationSet.SetActive(true);
            // The lobby UI stays hidden until animationDelay turns it back on at the end of the
            // reveal.
            LobbyUISet.SetActive(false);

            GembleBall.GetComponent<Animator>().Play("BallAnimation");

            StartCoroutine(animationDelay());
        }
        else
        {
            openNotCoinMessage();
        }
    }

    /// <summary>
    /// Collects unowned "0"-pattern indices and picks one uniformly; the integer range is
    /// upper-exclusive. Example: candidates {2, 5, 7} give selectResult 0 to 2, so 2, 5 or 7 is
    /// returned. getNewCharacter reaches this only after checkAllBuy returned false, so at least
    /// one candidate existed at that check.
    /// </summary>
    public int calculateGembleCharacterIndex()
    {
        int selectResult = 0;
        List<int> TempList = new List<int>();
        for (int i = 0; i < CharacterNumber; i++)
        {
            if(InsCommon.Ins.checkPurchasedCharacter(i) == false && BuyPattern[i] == "0")
            {
                TempList.Add(i);
            }
        }

        for(int i = 0; i < TempList.Count; i++)
        {
            Debug.Log("TempList[" + i + "] " + TempList[i]);
        }

        selectResult = Random.RandomRange(0, TempList.Count);

        return TempList[selectResult];
    }
    
    private IEnumerator animationDelay()
    {
        // Four shake sounds 0.5 s apart, then 0.4 s more, so the pick comes 2.4 s after the draw
        // starts.
        yield return new WaitForSeconds(0.5f);
        AudioController.Play("Shake");
        yield return new WaitForSeconds(0.5f);
        AudioController.Play("Shake");
        yield return new WaitForSeconds(0.5f);
        AudioController.Play("Shake");
        yield return new WaitForSeconds(0.5f);
        AudioController.Play("Shake");
        yield return new WaitForSeconds(0.4f);

        int RandomIndex = calculateGembleCharacterIndex();

        // The character is granted before it is revealed, so ownership stands even if the reveal
        // is cut short.
        InsCommon.Ins.changePurchasedCharacter(RandomIndex);

        GembleCloseButton.transform.GetChild(0).GetComponent<Text>().text = NameList[RandomIndex];
        GembleCloseButton.transform.GetChild(1).GetComponent<Text>().text = CommentList[RandomIndex];

        // This copy is kept in TempGembleCharacter so closeGembleScreen can destroy it.
        TempGembleCharacter = Instantiate(Resources.Load("CharSet/" + RandomIndex.ToString()) as GameObject);
        TempGembleCharacter.transform.parent = GembleAnimationSet.transform;
        TempGembleCharacter.transform.localPosition = new Vector3(-0.15f, -0.84f, 1.61f);
            
        Animator characterAnimator = TempGembleCharacter.GetComponent<Animator>();
        // Layer 0 is first set to 1 and then to 0, so layers 0, 2, 3 and 4 all end at weight 0 and
        // layer 1 keeps its weight.
        characterAnimator.SetLayerWeight(0, 1);
        characterAnimator.SetLayerWeight(2, 0);
        characterAnimator.SetLayerWeight(3, 0);
        characterAnimator.SetLayerWeight(0, 0);
        characterAnimator.SetLayerWeight(4, 0);
        characterAnimator.Play("Jump");

        // The shot sound plays 0.5 s after the jump starts, and the fanfare with the paper effect
        // plays 1.3 s after that.
        yield return new WaitForSeconds(0.3f);
        yield return new WaitForSeconds(0.2f);
        AudioController.Play("Shot");
        yield return new WaitForSeconds(1.3f);
        AudioController.Play("Fanfare");
        PaperEffect.SetActive(true);

        openGembleCloseButton();
        LobbyUISet.SetActive(true);
    }
    
    /// <summary>
    /// Brings the snapped page's slot forward (y +24, z -100) and hides the last child's Image. It
    /// also pushes the earlier slot back by the same amounts and shows its Image again, so each
    /// slot returns to where it started. If the page has not changed, it returns early so a slot is
    /// never lifted twice.
    /// </summary>
    public void endScrollDrag()
    {
        int currentIndex = GetComponent<HorizontalScrollSnap>()._currentPage;
        if (currentIndex == SaveIndex)
        {
            return;
        }

        SaveIndex = currentIndex;
        var target = ScrollContent.transform.GetChild(currentIndex).GetChild(0).gameObject;
        Vector3 TargetPosition = target.transform.localPosition;
        target.SetActive(true);
        target.transform.localPosition = new Vector3(TargetPosition.x, TargetPosition.y + 24f, TargetPosition.z - 100f);
        target.transform.GetChild(target.transform.childCount - 1).GetComponent<Image>().enabled = false;

        SaveIndex = currentIndex;

        // On the first call nothing has been lifted before, so only the bookkeeping is set;
        // PreviousIndex becomes 0, not the current page.
        if(PreviousIndex == -1)
        {
            PreviousIndex = 0;
            return;
        }

        var PreviousTarget = ScrollContent.transform.GetChild(PreviousIndex).GetChild(0).gameObject;
        Vector3 PreviousTargetPosition = PreviousTarget.transform.localPosition;
        
        PreviousTarget.transform.localPosition = new Vector3(PreviousTargetPosition.x, PreviousTargetPosition.y - 24f, PreviousTargetPosition.z + 100f);
        PreviousTarget.transform.GetChild(PreviousTarget.transform.childCount - 1).GetComponent<Image>().enabled = true;
        
        PreviousIndex = currentIndex;
    }

}
