/*
 * Builds the ranking table for one stage from data held by a RankManager object that is found by
 * name. Start wires eight buttons under ButtonContentParent so each click passes a fixed index to
 * that object, and the button order does not match the index order. setRankContent reads the
 * RankManager's sorted IDs and dictionaries and creates one row per user in the scroll view. It
 * colours the top three rows and sets a localized title and font. Rows are kept in ContentList, so
 * they are destroyed on every refresh and when the object is disabled.
 */
using System.Collections.Generic ;
using UnityEngine ;
using UnityEngine.UI ;

public class RantableManager : MonoBehaviour {

    public GameObject ContentScrollview;

    public GameObject TableContent;

    public string UserNickname;
    /// <summary>
    /// splitUserInform overwrites these scratch values for each row, and setRankContent copies them
    /// into that row right away.
    /// </summary>
    public string UserCharacterImage;
    public string UserNationCode;

    public GameObject ButtonContentParent;

    /// <summary>
    /// Row backgrounds by position: ranks 1, 2 and 3 get these colours, and rank 4 onward gets
    /// NormalColor.
    /// </summary>
    public Color FirstColor;
    public Color SecondColor;
    public Color ThirdColor;
    public Color NormalColor;

    public Text RankThemeTitleText;

    /// <summary>
    /// Rows created by setRankContent. They are cleared before each rebuild and in OnDisable, so
    /// stale rows never pile up.
    /// </summary>
    public List<GameObject> ContentList = new  List<GameObject>() ;

    // Start is called before the first frame update
    void Start() {
        // With no object named RankManager, no button gets a listener. Otherwise
        // ButtonContentParent must have at least eight children, each with a Button.
        if(GameObject.Find("RankManager") != null) {
            // The lambdas capture this object and fetch its RankManager component on each click.
            GameObject RankM = GameObject.Find("RankManager") ;
            //0번째 Stage
            ButtonContentParent.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(()=>{
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(0) ;
            });
            //1번째 Stage
            ButtonContentParent.transform.GetChild(1).GetComponent<Button>().onClick.AddListener(()=>{
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(1) ;
            });
            //2번째 Stage
            ButtonContentParent.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(()=>{
                // The index here is 6, not 2. The child-to-index mapping is 0→0, 1→1, 2→6, 3→2,
                // 4→7, 5→4, 6→5, 7→3.
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(6) ;
            });
            //3번째 Stage
            ButtonContentParent.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(()=>{
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(2) ;
            });
            //4번째 Stage
            ButtonContentParent.transform.GetChild(4).GetComponent<Button>().onClick.AddListener(()=>{
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(7) ;
            });
            //5번째 Stage
            ButtonContentParent.transform.GetChild(5).GetComponent<Button>().onClick.AddListener(()=>{
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(4) ;
            });
            //6번째 Stage
            ButtonContentParent.transform.GetChild(6).GetComponent<Button>().onClick.AddListener(()=>{
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(5) ;
            });
            //7번째 Stage
            ButtonContentParent.transform.GetChild(7).GetComponent<Button>().onClick.AddListener(()=>{
                RankM.GetComponent<RankManager>().getAllRankInformAndOpenRankTap(3) ;
            });
        }
    }

    void OnEnable() {
         
    }

    void OnDisable() {
        // Removing rows on disable means the table is empty until setRankContent runs again.
        for(int i = 0; i < ContentList.Count ; i ++) {
            Destroy(ContentList[i]) ;
        }
        ContentList.Clear() ;
    }

    /// <summary>
    /// StageIndex selects the entry in StageInformList and StageNameDicList. That entry's
    /// StageSortIndex picks which button to disable.
    /// </summary>
    public void setRankContent(int StageIndex) {
        //랭킹매니저가 null 일 시 탈출.
        if(GameObject.Find("RankManager") == null) {
            return ;
        }
        
        //전부 초기화
        for(int i = 0; i < ButtonContentParent.transform.childCount; i ++) {
            // Re-enabling every button first ensures that only the current stage's button ends up
            // non-interactable.
            ButtonContentParent.transform.GetChild(i).GetComponent<Button>().interactable = true ;
        }
        //현재 스테이지 버튼은 비활성화
        ButtonContentParent.transform.GetChild(InsDonDestroy.Ins.StageInformList[StageIndex].StageSortIndex).GetComponent<Button>().interactable = false ;

        //================= 초기화 ==================
        for(int i = 0; i < ContentList.Count ; i ++) {
            Destroy(ContentList[i]) ;
        }
        ContentList.Clear() ;
        //============================================

        GameObject RankM = GameObject.Find("RankManager") ;
        
       // List position gives the rank: i = 0 becomes "1". UserIDsort must already be in rank
       // order, and each ID must be a key in ScoreDic, UserInformDic and UserNicknameDic, or the
       // lookup throws KeyNotFoundException.
       for(int i = 0; i < RankM.GetComponent<RankManager>().UserIDsort.Length; i ++) {
                GameObject content = Instantiate(TableContent, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0))) ;
                // Passing false keeps the prefab's local transform, so the row fits the scroll
                // view's layout.
                content.transform.SetParent(ContentScrollview.transform, false) ;

                //Rank 
                content.GetComponent<RankingInformManager>().Rank = (i+1).ToString() ;

                // Color Setting
                if(i == 0) {
                    content.GetComponent<RankingInformManager>().RankBackgroundImage.color = FirstColor ;
                }else if(i == 1) {
                     content.GetComponent<RankingInformManager>().RankBackgroundImage.color = SecondColor ;
                }else if(i == 2) {
                     content.GetComponent<RankingInformManager>().RankBackgroundImage.color = ThirdColor ;
                }else {
                     content.GetComponent<RankingInformManager>().RankBackgroundImage.color = NormalColor ;
                }
                //Score
                content.GetComponent<RankingInformManager>().Score = RankM.GetComponent<RankManager>().ScoreDic[RankM.GetComponent<RankManager>().UserIDsort[i]] ;

                //Player_Inform O_O
                //유저 인포메이션. 두개 분리.
                splitUserInform(RankM.GetComponent<RankManager>().UserInformDic[RankM.GetComponent<RankManager>().UserIDsort[i]]) ;
                // UserNationCode was filled by the splitUserInform call just above. The nickname
                // comes from UserNicknameDic, not from the info string.
                content.GetComponent<RankingInformManager>().NationCode = UserNationCode ;

                //NickName
                content.GetComponent<RankingInformManager>().NickName = RankM.GetComponent<RankManager>().UserNicknameDic[RankM.GetComponent<RankManager>().UserIDsort[i]] ;

                //Character Image
                content.GetComponent<RankingInformManager>().CharacterIndex = UserCharacterImage ;

                // Called after all fields are assigned, so the row shows this user's values.
                content.GetComponent<RankingInformManager>().showContentInform() ;

                //리스트 추가. - 파괴할 것이기에.
                ContentList.Add(content) ;
       }

        //Set Title
        if(LanguageDictionary.Ins.StageNameDicList[StageIndex].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_)) {
            // If the stage name lacks the current language, both parts of the title fall back to
            // English. In this branch, aRankTableLanguageDic must also hold the current language.
            RankThemeTitleText.text = LanguageDictionary.Ins.StageNameDicList[StageIndex][(int)InsDonDestroy.Ins.SystemLanguage_] + " " + LanguageDictionary.Ins.aRankTableLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_] ;
        }else {
            RankThemeTitleText.text = LanguageDictionary.Ins.StageNameDicList[StageIndex][(int)SystemLanguage.English] + " " + LanguageDictionary.Ins.aRankTableLanguageDic[(int)SystemLanguage.English] ;
        }

        //Set Font
        if(InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean && InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English) {
            // Korean and English use KoreanFont, and every other language uses NormalFont. When
            // reached, the following else-if condition is always true.
            RankThemeTitleText.font = InsDonDestroy.Ins.NormalFont ;
        }else if(InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean || InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.English) {
            RankThemeTitleText.font = InsDonDestroy.Ins.KoreanFont ;
        }
    }

    public void splitUserInform(string t) {
        // For example, "KR/Nick/3" splits into ["KR", "Nick", "3"], which gives UserNationCode
        // "KR" and UserCharacterImage "3". Part 1 is ignored, and fewer than three parts throws
        // IndexOutOfRangeException.
        string[] InformParts = t.Split('/') ;
        
        //0.국가코드 1.닉네임 2.캐릭터 이미지
        UserNationCode = InformParts[0] ;
        UserCharacterImage = InformParts[2] ;
    }

    void Update() {
        
    }
}
