/*
 * Stores fixed UI text for a game in Korean, English, Japanese, Spanish and Chinese, and hands it
 * out through one shared instance. Most tables are Dictionary<int, string> keyed by the integer
 * value of a LocalizationManager.Language member. Others are per-language lists read by position,
 * such as character names, descriptions, tips and death lines, and the mission tables are keyed by
 * mission number rather than by language. The constructor publishes the instance in the static
 * Ins, Awake keeps its GameObject alive across scene loads, and Start assembles the ordered stage,
 * level, revive and step lists plus the per-language list dictionaries. Those assembled
 * collections stay empty until Start has run, and callers index them by the positions that Start's
 * Add order sets.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A MonoBehaviour, so Unity creates it as a component and calls Awake and then Start on it. Apart
/// from CharacterUseButtonLanguageList, every string comes from field initializers, and the only
/// runtime work is Start wiring those fixed tables into lookup collections.
/// </summary>
public class LanguageDictionary : MonoBehaviour
{
    /// <summary>
    /// The static initializer builds one instance with new, and the constructor also assigns Ins.
    /// Each later construction, including the component Unity creates, overwrites it. Ins therefore
    /// refers to whichever instance was constructed last, and only one whose Start has run has
    /// filled lists.
    /// </summary>
    public static LanguageDictionary Ins = new LanguageDictionary();

    //캐릭터 설정하기 언어
    [System.Serializable]
    public class CharacterUseButtonLanguage
    {
        /// <summary>
        /// Integer key of one entry. Unity serializes a list of this [Serializable] class but not a
        /// Dictionary, so key and value pairs edited in the Inspector have to live in this form.
        /// </summary>
        public int Keyindex;
        /// <summary>
        /// Text stored for Keyindex. Nothing in the shown code checks whether two entries share a
        /// key.
        /// </summary>
        public string ValueString;
    }
    /// <summary>
    /// Public and of a serializable element type, so Unity fills it from the scene or prefab data.
    /// The code here never adds to it, and an empty Inspector list leaves it empty.
    /// </summary>
    public List<CharacterUseButtonLanguage> CharacterUseButtonLanguageList = new List<CharacterUseButtonLanguage>();
    /// <summary>
    /// Unity does not serialize Dictionary fields, so this starts empty on every load. Start adds
    /// nothing to it, so its contents depend on whoever writes through the field or through
    /// aCharacterUseButtonLanguageDic.
    /// </summary>
    public Dictionary<int, string> CharacterUseButtonLanguageDic = new Dictionary<int, string>();
    //설정

    #region 게임모드 타이틀 언어
    public Dictionary<int, string> MadCityLanguageDic = new Dictionary<int, string>
    {
        { (int)LocalizationManager.Language.Korean, "매드 시티2" },
        { (int)LocalizationManager.Language.English, "Mad city2" },
        { (int)LocalizationManager.Language.Japanese, "マッドシティ2" },
        { (int)LocalizationManager.Language.Spanish, "Mad City2" },
        { (int)LocalizationManager.Language.Chinese, "疯狂都市2" }
    };
    /// <summary>
    /// Stage title table placed at index 1 of StageNameDicList by Start. Like every title table
    /// here it has all five language keys, so an indexer lookup with any of those five values finds
    /// an entry.
    /// </summary>
    public Dictionary<int, string> FantasyLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "중세 전쟁2" },
        { (int)LocalizationManager.Language.English, "Fantasy War2" },
        { (int)LocalizationManager.Language.Japanese, "中世ウォーズ2" },
        { (int)LocalizationManager.Language.Spanish, "Guerra de fantasía2" },
        { (int)LocalizationManager.Language.Chinese, "中世纪战争2" }
    };
    /// <summary>
    /// Index 2 of StageNameDicList. For example,
    /// StageNameDicList[2][(int)LocalizationManager.Language.Spanish] yields "Parque de
    /// atracciones".
    /// </summary>
    public Dictionary<int, string> ToyLandLanguageDic = new Dictionary<int, string>()
    {
       { (int)LocalizationManager.Language.Korean, "놀이 공원" },
        { (int)LocalizationManager.Language.English, "Amusement Park" },
        { (int)LocalizationManager.Language.Japanese, "オモチャランド" },
        { (int)LocalizationManager.Language.Spanish, "Parque de atracciones" },
        { (int)LocalizationManager.Language.Chinese, "游乐园" }
    };
    /// <summary>
    /// Index 3 of StageNameDicList. Its description counterpart, CaveDescLanguageDic, sits at index
    /// 3 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> CaveLanguageDic = new Dictionary<int, string>()
    {
       { (int)LocalizationManager.Language.Korean, "지하 동굴" },
        { (int)LocalizationManager.Language.English, "Cave" },
        { (int)LocalizationManager.Language.Japanese, "地下ダンジョン" },
        { (int)LocalizationManager.Language.Spanish, "Cueva subterránea" },
        { (int)LocalizationManager.Language.Chinese, "地下洞穴" }
    };
    /// <summary>
    /// Index 4 of StageNameDicList. Its English entry differs only in letter case from the English
    /// entry of SpaceDescLanguageDic's stage name used in mission texts.
    /// </summary>
    public Dictionary<int, string> SpaceLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "우주 기지" },
        { (int)LocalizationManager.Language.English, "Space station" },
        { (int)LocalizationManager.Language.Japanese, "宇宙ステーション" },
        { (int)LocalizationManager.Language.Spanish, "Estación espacial" },
        { (int)LocalizationManager.Language.Chinese, "宇宙基地" }
    };
    /// <summary>
    /// Index 5 of StageNameDicList. The index is the stage position, so
    /// StageNameDicList[5][(int)LocalizationManager.Language.English] returns "Ice kingdom".
    /// </summary>
    public Dictionary<int, string> TundraLanguageDic = new Dictionary<int, string>()
    {
       { (int)LocalizationManager.Language.Korean, "얼음 왕국" },
        { (int)LocalizationManager.Language.English, "Ice kingdom" },
        { (int)LocalizationManager.Language.Japanese, "雪の王国" },
        { (int)LocalizationManager.Language.Spanish, "Reino de hielo" },
        { (int)LocalizationManager.Language.Chinese, "冰雪王国" }
    };
    /// <summary>
    /// Index 6 of StageNameDicList, with its description table at index 6 of
    /// StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> JungleLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "고대 정글" },
        { (int)LocalizationManager.Language.English, "Ancient jungle" },
        { (int)LocalizationManager.Language.Japanese, "古代ジャングル" },
        { (int)LocalizationManager.Language.Spanish, "Selva antigua" },
        { (int)LocalizationManager.Language.Chinese, "古代丛林" }
    };
    /// <summary>
    /// Index 7 of StageNameDicList, the last of the first eight stage titles that both the title
    /// and description lists hold in the same order.
    /// </summary>
    public Dictionary<int, string> FoodLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "푸드 월드" },
        { (int)LocalizationManager.Language.English, "Food world" },
        { (int)LocalizationManager.Language.Japanese, "グルメワールド" },
        { (int)LocalizationManager.Language.Spanish, "Mundo de la comida" },
        { (int)LocalizationManager.Language.Chinese, "美食界" }
    };
    /// <summary>
    /// Index 8 of StageNameDicList. Start adds both easy variants, at 8 and 9, before the two hard
    /// variants, at 10 and 11.
    /// </summary>
    public Dictionary<int, string> MadCity_Easy_LanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "매드 시티" },
        { (int)LocalizationManager.Language.English, "Mad city" },
        { (int)LocalizationManager.Language.Japanese, "マッドシティ" },
        { (int)LocalizationManager.Language.Spanish, "Mad City" },
        { (int)LocalizationManager.Language.Chinese, "疯狂都市" }
    };
    /// <summary>
    /// Index 10 of StageNameDicList, because Start adds it after Fantasy_Easy_LanguageDic.
    /// </summary>
    public Dictionary<int, string> MadCity_Hard_LanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "매드 시티3" },
        { (int)LocalizationManager.Language.English, "Mad city3" },
        { (int)LocalizationManager.Language.Japanese, "マッドシティ3" },
        { (int)LocalizationManager.Language.Spanish, "Mad City3" },
        { (int)LocalizationManager.Language.Chinese, "疯狂都市3" }
    };
    /// <summary>
    /// Index 9 of StageNameDicList, placed between the two MadCity variants by Start's Add order.
    /// </summary>
    public Dictionary<int, string> Fantasy_Easy_LanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "중세 전쟁" },
        { (int)LocalizationManager.Language.English, "Fantasy War" },
        { (int)LocalizationManager.Language.Japanese, "中世ウォーズ" },
        { (int)LocalizationManager.Language.Spanish, "Guerra de fantasía" },
        { (int)LocalizationManager.Language.Chinese, "中世纪战争" }
    };
    /// <summary>
    /// Index 11 of StageNameDicList.
    /// </summary>
    public Dictionary<int, string> Fantasy_Hard_LanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "중세 전쟁3" },
        { (int)LocalizationManager.Language.English, "Fantasy War3" },
        { (int)LocalizationManager.Language.Japanese, "中世ウォーズ3" },
        { (int)LocalizationManager.Language.Spanish, "Guerra de fantasía3" },
        { (int)LocalizationManager.Language.Chinese, "中世纪战争3" }
    };
    /// <summary>
    /// Index 12 of StageNameDicList. It has no description table of its own; index 12 of the
    /// description list is Fantasy_Hard_DescLanguageDic.
    /// </summary>
    public Dictionary<int, string> GhostTownLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "유령 도시" },
        { (int)LocalizationManager.Language.English, "Ghost Town" },
        { (int)LocalizationManager.Language.Japanese, "ゴーストタウン" },
        { (int)LocalizationManager.Language.Spanish, "Ciudad muerta" },
        { (int)LocalizationManager.Language.Chinese, "鬼城" }
    };
    /// <summary>
    /// Index 13 and the last entry of StageNameDicList, which gives that list 14 entries after
    /// Start.
    /// </summary>
    public Dictionary<int, string> HonestyLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "정직 마을" },
        { (int)LocalizationManager.Language.English, "Honesty Village" },
        { (int)LocalizationManager.Language.Japanese, "正直村" },
        { (int)LocalizationManager.Language.Spanish, "Honestidad pueblo" },
        { (int)LocalizationManager.Language.Chinese, "誠信村" }
    };

    /// <summary>
    /// Ordered list of stage title tables, so a stage's position selects its table. It is empty
    /// until Start runs, and Start appends without clearing, so running it again would add a second
    /// set of 14 after the first.
    /// </summary>
    public List<Dictionary<int, string>> StageNameDicList = new List<Dictionary<int, string>>();
    #endregion


    #region 게임모드 설명 언어
    /// <summary>
    /// Subtitle for index 0 of StageDescLanguageDicList. It describes the stage whose title is at
    /// index 0 of StageNameDicList.
    /// </summary>
    public Dictionary<int, string> MadCityDescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "물에 빠진 도시" },
        { (int)LocalizationManager.Language.English, "Submerged City" },
        { (int)LocalizationManager.Language.Japanese, "水没した都市" },
        { (int)LocalizationManager.Language.Spanish, "Ciudad sumergida" },
        { (int)LocalizationManager.Language.Chinese, "浸水的都市" }
    };
    /// <summary>
    /// Index 1 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> FantasyDescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "전쟁 중인 판타지 세상" },
        { (int)LocalizationManager.Language.English, "Warring Fantasy World" },
        { (int)LocalizationManager.Language.Japanese, "戦争中のファンタジー世界" },
        { (int)LocalizationManager.Language.Spanish, "Mundo de fantasía en guerra" },
        { (int)LocalizationManager.Language.Chinese, "战争玄幻世界" }
    };
    /// <summary>
    /// Index 2 of StageDescLanguageDicList. Its name is spelled Toyland, while the title table uses
    /// ToyLand.
    /// </summary>
    public Dictionary<int, string> ToylandDescLanguageDic = new Dictionary<int, string>()
    {
         { (int)LocalizationManager.Language.Korean, "아기자기한 장난감 세상" },
        { (int)LocalizationManager.Language.English, "Charming Toy World" },
        { (int)LocalizationManager.Language.Japanese, "面白おかしいオモチャの世界" },
        { (int)LocalizationManager.Language.Spanish, "Encantador mundo de los juguetes" },
        { (int)LocalizationManager.Language.Chinese, "可爱玩具世界" }
    };
    /// <summary>
    /// Index 3 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> CaveDescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "고대의 지하동굴" },
        { (int)LocalizationManager.Language.English, "Ancient Subterranean Cave" },
        { (int)LocalizationManager.Language.Japanese, "古代の地下洞窟" },
        { (int)LocalizationManager.Language.Spanish, "Milenaria cueva subterránea" },
        { (int)LocalizationManager.Language.Chinese, "古代地下洞穴" }
    };
    /// <summary>
    /// Index 4 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> SpaceDescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "버려진 우주 정거장" },
        { (int)LocalizationManager.Language.English, "Abandoned Space Station" },
        { (int)LocalizationManager.Language.Japanese, "捨てられた宇宙ステーション" },
        { (int)LocalizationManager.Language.Spanish, "Estación espacial abandonada" },
        { (int)LocalizationManager.Language.Chinese, "遗弃的宇宙车站" }
    };
    /// <summary>
    /// Index 5 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> TundraDescLanguageDic = new Dictionary<int, string>()
    {
         { (int)LocalizationManager.Language.Korean, "눈으로 덮힌 얼음 왕국" },
        { (int)LocalizationManager.Language.English, "Ice Kingdom in Snow" },
        { (int)LocalizationManager.Language.Japanese, "雪に覆われた王国" },
        { (int)LocalizationManager.Language.Spanish, "Reino de hielo nevado" },
        { (int)LocalizationManager.Language.Chinese, "神秘的冰雪王国" }
    };
    /// <summary>
    /// Index 6 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> JungleDescLanguageDic = new Dictionary<int, string>()
    {
       { (int)LocalizationManager.Language.Korean, "즐거운 정글 탐험" },
        { (int)LocalizationManager.Language.English, "Pleasant Jungle Exploration" },
        { (int)LocalizationManager.Language.Japanese, "楽しいジャングル探検" },
        { (int)LocalizationManager.Language.Spanish, "Agradable expedición por la selva" },
        { (int)LocalizationManager.Language.Chinese, "愉快的丛林探险" }
    };
    /// <summary>
    /// Index 7 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> FoodDescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "단짠단짠 먹거리 천국" },
        { (int)LocalizationManager.Language.English, "Food Paradise" },
        { (int)LocalizationManager.Language.Japanese, "グルメのパラダイス" },
        { (int)LocalizationManager.Language.Spanish, "Paraíso gastronómico" },
        { (int)LocalizationManager.Language.Chinese, "美食天堂" }
    };
    /// <summary>
    /// Index 8 of StageDescLanguageDicList. Apart from the Korean entry, every language repeats the
    /// MadCityDescLanguageDic text.
    /// </summary>
    public Dictionary<int, string> MadCity_Easy_DescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "도시2" },
        { (int)LocalizationManager.Language.English, "Submerged City" },
        { (int)LocalizationManager.Language.Japanese, "水没した都市" },
        { (int)LocalizationManager.Language.Spanish, "Ciudad sumergida" },
        { (int)LocalizationManager.Language.Chinese, "浸水的都市" }
    };
    /// <summary>
    /// Index 9 of StageDescLanguageDicList, because Start adds it directly after
    /// MadCity_Easy_DescLanguageDic.
    /// </summary>
    public Dictionary<int, string> MadCity_Hard_DescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "안씀버그방지" },
        { (int)LocalizationManager.Language.English, "Submerged City" },
        { (int)LocalizationManager.Language.Japanese, "水没した都市" },
        { (int)LocalizationManager.Language.Spanish, "Ciudad sumergida" },
        { (int)LocalizationManager.Language.Chinese, "浸水的都市" }
    };
    /// <summary>
    /// Index 10 of StageDescLanguageDicList.
    /// </summary>
    public Dictionary<int, string> Fantasy_Easy_DescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "안씀버그방지" },
        { (int)LocalizationManager.Language.English, "Submerged City" },
        { (int)LocalizationManager.Language.Japanese, "水没した都市" },
        { (int)LocalizationManager.Language.Spanish, "Ciudad sumergida" },
        { (int)LocalizationManager.Language.Chinese, "浸水的都市" }
    };
    /// <summary>
    /// Start adds this one object three times, at indexes 11, 12 and 13. A change made through any
    /// of those indexes therefore shows at all three.
    /// </summary>
    public Dictionary<int, string> Fantasy_Hard_DescLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "안씀버그방지" },
        { (int)LocalizationManager.Language.English, "Submerged City" },
        { (int)LocalizationManager.Language.Japanese, "水没した都市" },
        { (int)LocalizationManager.Language.Spanish, "Ciudad sumergida" },
        { (int)LocalizationManager.Language.Chinese, "浸水的都市" }
    };
    /// <summary>
    /// Filled by Start with 14 entries, the same count as StageNameDicList, so any index valid for
    /// a title is also in range here. It is empty before Start.
    /// </summary>
    public List<Dictionary<int, string>> StageDescLanguageDicList = new List<Dictionary<int, string>>();
    #endregion


    //쉬움, 보통, 어려움 표시
    public Dictionary<int, string> LevelEasyDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "쉬움" },
        { (int)LocalizationManager.Language.English, "Easy" },
        { (int)LocalizationManager.Language.Japanese, "初級" },
        { (int)LocalizationManager.Language.Spanish, "Fácil" },
        { (int)LocalizationManager.Language.Chinese, "简单" }
    };
    /// <summary>
    /// Index 1 of LevelLanguageDicList, between the easy and hard labels.
    /// </summary>
    public Dictionary<int, string> LevelNormalDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "보통" },
        { (int)LocalizationManager.Language.English, "Normal" },
        { (int)LocalizationManager.Language.Japanese, "中級" },
        { (int)LocalizationManager.Language.Spanish, "Normal" },
        { (int)LocalizationManager.Language.Chinese, "正常" }
    };
    /// <summary>
    /// Index 2 and the last entry of LevelLanguageDicList.
    /// </summary>
    public Dictionary<int, string> LevelHardDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "어려움" },
        { (int)LocalizationManager.Language.English, "Hard" },
        { (int)LocalizationManager.Language.Japanese, "上級" },
        { (int)LocalizationManager.Language.Spanish, "Difícil" },
        { (int)LocalizationManager.Language.Chinese, "硬" }
    };
    /// <summary>
    /// Difficulty labels by position: 0 is easy, 1 normal, 2 hard, as set by Start. Any index above
    /// 2 is out of range once filled, and every index is out of range before Start.
    /// </summary>
    public List<Dictionary<int, string>> LevelLanguageDicList = new List<Dictionary<int, string>>();






    //모드별 부활 횟수
    public Dictionary<int, string> PracModeRevivepossibilitylDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "제한없음" },
        { (int)LocalizationManager.Language.English, "No limit" },
        { (int)LocalizationManager.Language.Japanese, "制限なし" },
        { (int)LocalizationManager.Language.Spanish, "Sin límite" },
        { (int)LocalizationManager.Language.Chinese, "没有限制" }
    };
    /// <summary>
    /// Index 1 of ModeRevivepossibilityLanguageDicList. The count 6 is written into each language's
    /// literal, so changing the displayed number means editing all five strings.
    /// </summary>
    public Dictionary<int, string> GenerModeRevivepossibilitylDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "각 6회" },
        { (int)LocalizationManager.Language.English, "6 times" },
        { (int)LocalizationManager.Language.Japanese, "6回" },
        { (int)LocalizationManager.Language.Spanish, "6 veces" },
        { (int)LocalizationManager.Language.Chinese, "6次" }
    };
    /// <summary>
    /// Revive-limit labels by mode position: 0 is PracModeRevivepossibilitylDic and 1 is
    /// GenerModeRevivepossibilitylDic. Start adds them in that order.
    /// </summary>
    public List<Dictionary<int, string>> ModeRevivepossibilityLanguageDicList = new List<Dictionary<int, string>>();


    //캐릭터 사망 멘트
    public List<string> DeathCommnentList = new List<string>();

    #region 미션 창 언어
    /// <summary>
    /// Keyed by mission number, 1 to 49, not by language; the English text lives here and the other
    /// languages have parallel dictionaries. For example, key 15 is the 100-hearts mission in every
    /// one of the four tables. There is no Korean mission table.
    /// </summary>
    private Dictionary<int, string> MissionInfoDic = new Dictionary<int, string>()
    {
        {1,"Maximum number of crowns obtained from Mad City : 3/ Character reward" },
        {2,"Maximum number of crowns obtained from Fantasy war : 3/ Character reward" },
        {3,"Maximum number of crowns obtained from Amusement park : 3/ Character reward" },
        {4,"Maximum number of crowns obtained from Cave : 3/ Character reward" },
        {5,"Maximum number of crowns obtained from Ice kingdom : 3/ Character reward" },
        {6,"First clear of Mad city practice / Coin reward" },
        {7,"First clear of Fantasy war practice / Coin reward" },
        {8,"First clear of Amusement park practice / Coin reward" },
        {9,"First clear of Cave practice / Coin reward" },
        {10,"First clear of Ice kingdom practice / Coin reward" },
        {11,"Maximum number of coins obtained from Amusement park : 100 / Character reward" },
        {12,"Maximum number of coins obtained from Cave : 100 / Character reward" },
        {13,"Maximum number of coins obtained from Ice kingdom : 100 / Character reward" },
        {14,"Maximum number of coins obtained from Space station : 100 / Character reward" },
        {15,"Use 100 hearts / Character reward" },
        {16,"First clear of Ancient jungle practice / Coin reward" },
        {17,"Maximum number of crowns obtained from Ancient jungle : 3 / Character reward" },
        {18,"Maximum number of coins obtained from Ancient jungle : 100 / Character reward" },
        {19,"Maximum number of crowns obtained from Space station : 3 / Character reward" },
        {20,"First clear of Space station practice / Coin reward" },
        {21,"Maximum number of coins obtained from Mad city : 100 / Character reward" },
        {22,"Maximum number of coins obtained from Fantasy war : 100 / Character reward" },
        {23,"Obtain 3 crowns and 100 coins from Mad City challenge/ Character reward" },
        {24,"Obtain 3 crowns and 100 coins from Fantasy war challenge/ Character reward" },
        {25,"Obtain 3 crowns and 100 coins from Ancient jungle challenge/ Character reward" },
        {26,"Obtain 3 crowns and 100 coins from Amusement park challenge/ Character reward" },
        {27,"Obtain 3 crowns and 100 coins from Space station challenge/ Character reward" },
        {28,"Obtain 3 crowns and 100 coins from Ice kingdom challenge/ Character reward" },
        {29,"Obtain 3 crowns and 100 coins from Cave challenge/ Character reward" },
        {30,"Maximum number of coins obtained from Mad city practice : 100 / Coin reward" },
        {31,"Maximum number of coins obtained from Fantasy war practice : 100 / Coin reward" },
        {32,"Maximum number of coins obtained from Amusement park practice : 100 / Coin reward" },
        {33,"Maximum number of coins obtained from Ancient jungle practice : 100 / Coin reward" },
        {34,"Maximum number of coins obtained from Cave practice : 100 / Coin reward" },
        {35,"Maximum number of coins obtained from Space station practice : 100 / Coin reward" },
        {36,"Maximum number of coins obtained from Ice kingdom practice : 100 / Coin reward" },
        {37,"Maximum number of crowns obtained from Mad city practice : 3/ Coin reward" },
        {38,"Maximum number of crowns obtained from Fantasy war practice : 3/ Coin reward" },
        {39,"Maximum number of crowns obtained from Ancient jungle practice : 3/ Coin reward" },
        {40,"Maximum number of crowns obtained from Amusement park practice : 3/ Coin reward" },
        {41,"Maximum number of crowns obtained from Space station practice : 3/ Coin reward" },
        {42,"Maximum number of crowns obtained from Ice kingdom practice : 3/ Coin reward" },
        {43,"Maximum number of crowns obtained from Food world : 3/ Character reward" },
        {44,"Maximum number of coins obtained from Fodo world : 100 / Character reward" },
        {45,"Maximum number of crowns obtained from Cave practice : 3/ Coin reward" },
        {46,"First clear of Food world practice / Coin reward" },
        {47,"Maximum number of coins obtained from Food world practice : 100 / Coin reward" },
        {48,"Maximum number of crowns obtained from Food world practice : 3 / Coin reward" },
        {49,"Obtain 3 crowns and 100 coins from Food world challenge/ Character reward" }
    };

    /// <summary>
    /// Japanese mission text under the same keys, 1 to 49, as MissionInfoDic. A caller picks this
    /// table by language and then indexes it by mission number.
    /// </summary>
    private Dictionary<int, string> MissionInfoJapaneseDic = new Dictionary<int, string>()
    {
        {1,"マッドシティ 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {2,"中世ウォーズ 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {3,"オモチャランド 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {4,"地下ダンジョン 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {5,"雪の王国 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {6,"マッドシティ 練習 初クリア / コイン報酬" },
        {7,"中世ウォーズ 練習 初クリア / コイン報酬" },
        {8,"オモチャランド 練習 初クリア / コイン報酬" },
        {9,"地下ダンジョン 練習 初クリア / コイン報酬" },
        {10,"雪の王国 練習 初クリア / コイン報酬" },
        {11,"オモチャランド 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {12,"地下ダンジョン 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {13,"雪の王国 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {14,"宇宙ステーション 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {15,"ハート100個使用 / キャラクター報酬" },
        {16,"古代ジャングル 練習 初クリア / コイン報酬" },
        {17,"古代ジャングル 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {18,"古代ジャングル 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {19,"宇宙ステーション 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {20,"宇宙ステーション 練習 初クリア / コイン報酬" },
        {21,"マッドシティ 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {22,"中世ウォーズ 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {23,"マッドシティ 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" },
        {24,"中世ウォーズ 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" },
        {25,"古代ジャングル 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" },
        {26,"オモチャランド 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" },
        {27,"宇宙ステーション 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" },
        {28,"雪の王国 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" },
        {29,"地下ダンジョン 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" },
        {30,"マッドシティ 練習 最大獲得コイン数100個 / コイン報酬" },
        {31,"中世ウォーズ 練習 最大獲得コイン数100個 / コイン報酬" },
        {32,"オモチャランド 練習 最大獲得コイン数100個 / コイン報酬" },
        {33,"古代ジャングル 練習 最大獲得コイン数100個 / コイン報酬" },
        {34,"地下ダンジョン 練習 最大獲得コイン数100個 / コイン報酬" },
        {35,"宇宙ステーション 練習 最大獲得コイン数100個 / コイン報酬" },
        {36,"雪の王国 練習 最大獲得コイン数100個 / コイン報酬" },
        {37,"マッドシティ 練習 最大獲得クラウン数3個 / コイン報酬" },
        {38,"中世ウォーズ 練習 最大獲得クラウン数3個 / コイン報酬" },
        {39,"古代ジャングル 練習 最大獲得クラウン数3個 / コイン報酬" },
        {40,"オモチャランド 練習 最大獲得クラウン数3個 / コイン報酬" },
        {41,"宇宙ステーション 練習 最大獲得クラウン数3個 / コイン報酬" },
        {42,"雪の王国 練習 最大獲得クラウン数3個 / コイン報酬" },
        {43,"グルメワールド 基本 最大獲得クラウン数3個 / キャラクター報酬" },
        {44,"グルメワールド 基本 最大獲得コイン数100個 / キャラクター報酬" },
        {45,"地下ダンジョン 練習 最大獲得クラウン数3個 / コイン報酬" },
        {46,"グルメワールド 練習 初クリア / コイン報酬" },
        {47,"グルメワールド 練習 最大獲得コイン数100個 / コイン報酬" },
        {48,"グルメワールド 練習 最大獲得クラウン数3個 / コイン報酬" },
        {49,"グルメワールド 挑戦 クラウン3個、コイン100個獲得 / キャラクター報酬" }

    };

    /// <summary>
    /// Spanish mission text. It has 49 keys that mirror MissionInfoDic, so the same mission number
    /// finds the matching mission.
    /// </summary>
    private Dictionary<int, string> MissionInfoSpanishDic = new Dictionary<int, string>()
    {
        {1,"Máximo número de coronas que se pueden obtener en Mad City: 3/Recompensa de personaje" },
        {2,"Máximo número de coronas que se pueden obtener en Guerra de fantasía: 3/Recompensa de personaje" },
        {3,"Máximo número de coronas que se pueden obtener en Parque de atracciones: 3/Recompensa de personaje" },
        {4,"Máximo número de coronas que se pueden obtener en Cueva subterránea: 3/Recompensa de personaje" },
        {5,"Máximo número de coronas que se pueden obtener en Reino de hielo: 3/Recompensa de personaje" },
        {6,"Primera vez que se supera el entrenamiento de Mad City/Recompensa en moneda" },
        {7,"Primera vez que se supera el entrenamiento de Guerra de fantasía/Recompensa en moneda" },
        {8,"Primera vez que se supera el entrenamiento de Parque de atracciones/Recompensa en moneda" },
        {9,"Primera vez que se supera el entrenamiento de Cueva subterránea/Recompensa en moneda" },
        {10,"Primera vez que se supera el entrenamiento de Reino de hielo/Recompensa en moneda" },
        {11,"Máximo número de monedas que se pueden obtener en el Parque de Atracciones: 100/Recompensa de personaje" },
        {12,"Máximo número de monedas que se pueden obtener en el Cueva subterránea: 100/Recompensa de personaje" },
        {13,"Máximo número de monedas que se pueden obtener en el Reino de hielo: 100/Recompensa de personaje" },
        {14,"Máximo número de monedas que se pueden obtener en el Estación espacial: 100/Recompensa de personaje" },
        {15,"100 vidas usadas/Recompensa de personaje" },
        {16,"Primera vez que se supera el entrenamiento de Selva antigua/Recompensa en moneda" },
        {17,"Máximo número de coronas que se pueden obtener en Selva antigua: 3/Recompensa de personaje" },
        {18,"Máximo número de monedas que se pueden obtener en el Selva antigua: 100/Recompensa de personaje" },
        {19,"Máximo número de coronas que se pueden obtener en Estación espacial: 3/Recompensa de personaje" },
        {20,"Primera vez que se supera el entrenamiento de Estación espacial/Recompensa en moneda" },
        {21,"Máximo número de monedas que se pueden obtener en el Mad City: 100/Recompensa de personaje" },
        {22,"Máximo número de monedas que se pueden obtener en el Guerra de fantasía 100/Recompensa de personaje" },
        {23,"Consigue 3 coronas y 100 monedas del Desafío Mad City/Recompensa de personaje" },
        {24,"Consigue 3 coronas y 100 monedas del Desafío Guerra de fantasía/Recompensa de personaje" },
        {25,"Consigue 3 coronas y 100 monedas del Desafío Selva antigua/Recompensa de personaje" },
        {26,"Consigue 3 coronas y 100 monedas del Desafío Parque de atracciones/Recompensa de personaje" },
        {27,"Consigue 3 coronas y 100 monedas del Desafío Estación espacial/Recompensa de personaje" },
        {28,"Consigue 3 coronas y 100 monedas del Desafío Reino de hielo/Recompensa de personaje" },
        {29,"Consigue 3 coronas y 100 monedas del Desafío Cueva subterránea/Recompensa de personaje" },
        {30,"Máximo número de monedas que se pueden obtener en el entrenamiento de Mad City: 100/Recompensa en moneda" },
        {31,"Máximo número de monedas que se pueden obtener en el entrenamiento de Guerra de fantasía: 100/Recompensa en moneda" },
        {32,"Máximo número de monedas que se pueden obtener en el entrenamiento de Parque de atracciones: 100/Recompensa en moneda" },
        {33,"Máximo número de monedas que se pueden obtener en el entrenamiento de Selva antigua: 100/Recompensa en moneda" },
        {34,"Máximo número de monedas que se pueden obtener en el entrenamiento de Cueva subterránea: 100/Recompensa en moneda" },
        {35,"Máximo número de monedas que se pueden obtener en el entrenamiento de Estación espacial: 100/Recompensa en moneda" },
        {36,"Máximo número de monedas que se pueden obtener en el entrenamiento de Reino de hielo: 100/Recompensa en moneda" },
        {37,"Máximo número de coronas que se pueden obtener el entrenamiento en Mad City: 3/Recompensa en moneda" },
        {38,"Máximo número de coronas que se pueden obtener el entrenamiento en Guerra de fantasía: 3/Recompensa en moneda" },
        {39,"Máximo número de coronas que se pueden obtener el entrenamiento en Selva antigua: 3/Recompensa en moneda" },
        {40,"Máximo número de coronas que se pueden obtener el entrenamiento en Parque de atracciones: 3/Recompensa en moneda" },
        {41,"Máximo número de coronas que se pueden obtener el entrenamiento en Estación espacial: 3/Recompensa en moneda" },
        {42,"Máximo número de coronas que se pueden obtener el entrenamiento en Reino de hielo: 3/Recompensa en moneda" },
        {43,"Máximo número de coronas que se pueden obtener en Mundo de la comida: 3/Recompensa de personaje" },
        {44,"Máximo número de monedas que se pueden obtener en el Mundo de la comida: 100/Recompensa de personaje" },
        {45,"Máximo número de coronas que se pueden obtener el entrenamiento en Cueva subterránea: 3/Recompensa en moneda" },
        {46,"Primera vez que se supera el entrenamiento de Mundo de la comida/Recompensa en moneda" },
        {47,"Máximo número de monedas que se pueden obtener en el entrenamiento de Mundo de la comida: 100/Recompensa en moneda" },
        {48,"Máximo número de coronas que se pueden obtener el entrenamiento en Mundo de la comida: 3/Recompensa en moneda" },
        {49,"Consigue 3 coronas y 100 monedas del Desafío Mundo de la comida/Recompensa de personaje" }
    };

    /// <summary>
    /// Chinese mission text under the same keys, 1 to 49. A mission number added to one table needs
    /// an entry in all four, or an indexer lookup on the table that lacks it throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<int, string> MissionInfoChineseDic = new Dictionary<int, string>()
    {
        {1,"疯狂都市王冠获得上限3个/角色奖励" },
        {2,"中世战争王冠获得上限3个/角色奖励" },
        {3,"游乐园王冠获得上限3个/角色奖励" },
        {4,"地下洞穴王冠获得上限3个/角色奖励" },
        {5,"冰雪王国王冠获得上限3个/角色奖励" },
        {6,"疯狂都市练习首次通关/金币奖励" },
        {7,"中世战争练习首次通关/金币奖励" },
        {8,"游乐园练习首次通关/金币奖励" },
        {9,"地下洞穴练习首次通关/金币奖励" },
        {10,"冰雪王国练习首次通关/金币奖励" },
        {11,"游乐园金币获得上限100个/角色奖励" },
        {12,"地下洞穴金币获得上限100个/角色奖励" },
        {13,"冰雪王国金币获得上限100个/角色奖励" },
        {14,"宇宙基地金币获得上限100个/角色奖励" },
        {15,"使用100个红心/角色奖励" },
        {16,"古代丛林练习首次通关/金币奖励" },
        {17,"古代丛林王冠获得上限3个/角色奖励" },
        {18,"古代丛林金币获得上限100个/角色奖励" },
        {19,"宇宙基地王冠获得上限3个/角色奖励" },
        {20,"宇宙基地练习首次通关/金币奖励" },
        {21,"疯狂都市金币获得上限100个/角色奖励" },
        {22,"中世战争金币获得上限100个/角色奖励" },
        {23,"疯狂都市挑战王冠3个，金币100个/角色奖励" },
        {24,"中世战争挑战王冠3个，金币100个/角色奖励" },
        {25,"古代丛林挑战王冠3个，金币100个/角色奖励" },
        {26,"游乐园挑战王冠3个，金币100个/角色奖励" },
        {27,"宇宙基地挑战王冠3个，金币100个/角色奖励" },
        {28,"冰雪王国挑战王冠3个，金币100个/角色奖励" },
        {29,"地下洞穴挑战王冠3个，金币100个/角色奖励" },
        {30,"疯狂都市练习金币获得上限100个/金币奖励" },
        {31,"中世战争练习金币获得上限100个/金币奖励" },
        {32,"游乐园练习金币获得上限100个/金币奖励" },
        {33,"古代丛林练习金币获得上限100个/金币奖励" },
        {34,"地下洞穴练习金币获得上限100个/金币奖励" },
        {35,"宇宙基地练习金币获得上限100个/金币奖励" },
        {36,"冰雪王国练习金币获得上限100个/金币奖励" },
        {37,"疯狂都市练习王冠获得上限3个/金币奖励" },
        {38,"中世战争练习王冠获得上限3个/金币奖励" },
        {39,"古代丛林练习王冠获得上限3个/金币奖励" },
        {40,"游乐园练习王冠获得上限3个/金币奖励" },
        {41,"宇宙基地练习王冠获得上限3个/金币奖励" },
        {42,"冰雪王国练习王冠获得上限3个/金币奖励" },
        {43,"美食界王冠获得上限3个/角色奖励" },
        {44,"美食界金币获得上限100个/角色奖励" },
        {45,"地下洞穴练习王冠获得上限3个/金币奖励" },
        {46,"美食界练习首次通关/金币奖励" },
        {47,"美食界练习金币获得上限100个/金币奖励" },
        {48,"美食界练习王冠获得上限3个/金币奖励" },
        {49,"美食界挑战王冠3个，金币100个/角色奖励" }
    };
    #endregion

    #region 미션~위치 문구
    #region 캐릭터 이름 표시
    /// <summary>
    /// Character names by character index. Each of the four name lists has 65 entries, so index 0
    /// through 64 is valid in all of them and the same index names the same character.
    /// </summary>
    private List<string> CharacterEnglishName = new List<string> { "Smith", "Mr. Scissors", "Rapmeister", "Park Taehan", "Jane", "Kim Wolcheon", "Beach Boy", "Suit", "Edward Bae", "Uncle Sam", "Bob", "Sir Dunkin", "Ignir", "Big Ear", "Margaret", "Zingtao", "Legstrong", "Dealmaker", "Eek the Orc", "Indiana Mars", "Abracadabra Lee", "Elissa", "Ketchum", "Hirai Mimi", "Mr. Skull", "Bunny Mask", "Sadako Yu", "Natasha Johansson", "Maybeweather", "John Pharaoh", "Yeti", "Soldier Man", "Dr. Know-it-All", "Merry Chris", "Rudolfie", "Miss Spring", "Annalee", "Succubus", "Tinkiebelll", "Cha Baedal", "Ada", "Kisamei", "Okboon", "Windchaser", "River Runner", "Chickee", "Salty", "Blue", "Green", "Red", "Frankens", "Cula", "The Nine tails", "Beo", "Mirra", "Schnabel", "Dr.Marvin", "Pani","Andrew", "Ashley", "Angela", "Benjamin", "Delphine", "Edgar", "Felix" };
    /// <summary>
    /// Japanese names, 65 entries, matched by position with CharacterEnglishName.
    /// </summary>
    private List<string> CharacterJapaneseName = new List<string> { "スミス", "Dr.シザー", "チューラッパー", "カヅチ", "ジェーン", "トキタ", "サノバビーチ", "アオヤマ", "イタマエ・リン", "サブローおじさん", "ポピヨン", "ペイダー卿", "イグニール", "ビッグイヤー", "マーガレット", "チンタオ", "レッグストロング", "ジョンズ", "オ・オ・オーク", "インディ・アナ", "イリュー", "エリッサ", "シェリフ", "ヒライ・ミミ", "スカルマン", "バニーマスク", "トキサダ・コハル", "ナターシア", "モハメド・アリス", "ファラ・オー", "イエティ", "ヘイタ", "ハカセ", "メリー・クリス", "ナカイ", "ボン・クレア", "ジン・アッソー", "サキュブス", "ターザニア", "マスター・ツヨシ", "フリコ", "キサラギ", "オトメさん", "フイタカ", "ワッカ", "チキリン", "ホロニガ", "ブルー", "グリーン", "レッド", "かずむね", "たつみ", "きょうか", "あつむ", "かずゆき", "つむぎ", "りゅうのすけ", "のぞみ", "まさし", "ひかる", "はなび", "きたの", "あゆむ", "ながと", "かすがい" };
    /// <summary>
    /// Spanish names, 65 entries, matched by position with the other name lists.
    /// </summary>
    private List<string> CharacterSpanishName = new List<string> { "García", "Sr. Tijeras", "Rey del Rap", "David Meca", "Lourdes", "Antonio de la Rosa", "Chuloplaya", "Trajeado", "Carloz Armañano", "Tío Sam", "Dionisio", "Sir Dunkin", "Ignir", "Orejotas", "Margarita", "Zingtao", "Astronáufrago", "Negociante", "Eek el Orco", "Indiana Marte", "Abracadabra Lee", "Elisa", "Ketchum", "Hirai Mimi", "Sr. Calavera", "Máscara de conejito", "Sadako Yu", "Natasha Johansson", "Maybeweather", "John Faraón", "Yeti", "Soldadito", "Dr. Sabelotodo", "Merry Chris", "Rudolfo", "Miss Primavera", "Annalee", "Súcuba", "Campanita", "Cha Baedal", "Yoo Subin", "Kisamei", "Okboon", "Zorro sin capa", "Navegante de río", "Po-Joo", "Saladito", "Azul", "Verde", "Rojo", "Frankens", "Cula", "Las nueve colas", "Beo", "Mirra", "Schnabel", "Dr.Marvin", "Pani", "Luan", "Limber", "Yeriel", "Andrey", "Neri", "Charlie", "Marlon" };
    /// <summary>
    /// Chinese names, 65 entries, in the same positions as the other three name lists.
    /// </summary>
    private List<string> CharacterChineseName = new List<string> { "斯密斯", "剪刀手", "比特帕斯", "太凡", "杰恩", "月天", "巴拉手", "约尼", "肚仔", "翁先森", "饭特稀", "奇德龙", "牛老", "大耳朵", "面朝天", "青稻", "拉姆朗", "达折扣", "兽兽", "印第马克", "颜洁", "莉莎", "站挺", "米米", "髅先森", "面具人", "人鬼情", "珠珠", "瓦达", "帕老", "雪吟", "兵哥哥", "彤彤博士", "圣金诞", "鹿鹿", "春小姐", "夏粒", "丘比四", "挺吧", "陪打", "幽幽", "沙水", "玉芬儿", "如风", "如水", "其内", "香香", "小蓝", "小绿", "小红", "健", "勇", "玉蝶梅", "辉", "东方", "刘茂御", "李奕威", "林妤庭", "王冠智", "羅荑", "許大屌", "趙佑康", "吳利寬\t", "高仕曄", "俊文" };

    #endregion

    #region 단계(연습 / 기본 / 도전) 표시
    /// <summary>
    /// Index 0 of StageLevelLanguageList after Start.
    /// </summary>
    private Dictionary<int, string> StageLevelPracticeTextDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "연습" },
        { (int)LocalizationManager.Language.English, "Practice" },
        { (int)LocalizationManager.Language.Japanese, "練習" },
        { (int)LocalizationManager.Language.Spanish, "Entrenamiento" },
        { (int)LocalizationManager.Language.Chinese, "实践" }
    };
    /// <summary>
    /// Index 1 of StageLevelLanguageList.
    /// </summary>
    private Dictionary<int, string> StageLevelBasicTextDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "기본" },
        { (int)LocalizationManager.Language.English, "Basic" },
        { (int)LocalizationManager.Language.Japanese, "ベーシック" },
        { (int)LocalizationManager.Language.Spanish, "BASIC" },
        { (int)LocalizationManager.Language.Chinese, "基本" }
    };
    /// <summary>
    /// Index 2 of StageLevelLanguageList.
    /// </summary>
    private Dictionary<int, string> StageLevelChallengeTextDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "도전" },
        { (int)LocalizationManager.Language.English, "Challenge" },
        { (int)LocalizationManager.Language.Japanese, "挑戦" },
        { (int)LocalizationManager.Language.Spanish, "Desafío" },
        { (int)LocalizationManager.Language.Chinese, "挑战" }
    };
    /// <summary>
    /// Stage tier labels in order practice, basic, challenge. Start fills it, so it is empty before
    /// then. Outside code reaches it only through aStageLevelLanguageList.
    /// </summary>
    private List<Dictionary<int, string>> StageLevelLanguageList = new List<Dictionary<int, string>>();
    #endregion

    #region 순위표(Rank) 단계(Step) 언어
    /// <summary>
    /// Single label for all five languages, read directly by language key. It is reached from
    /// outside only through aStepLanguageDic, since the field is private.
    /// </summary>
    private Dictionary<int, string> StepLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "단계" },
        { (int)LocalizationManager.Language.English, "Step" },
        { (int)LocalizationManager.Language.Japanese, "ステップ" },
        { (int)LocalizationManager.Language.Spanish, "Paso" },
        { (int)LocalizationManager.Language.Chinese, "步" }
    };
    /// <summary>
    /// Same shape as StepLanguageDic: one label per language, read through aRankTableLanguageDic.
    /// </summary>
    private Dictionary<int, string> RankTableLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "순위표" },
        { (int)LocalizationManager.Language.English, "Rank table" },
        { (int)LocalizationManager.Language.Japanese, "順位表" },
        { (int)LocalizationManager.Language.Spanish, "Tabla de rangos" },
        { (int)LocalizationManager.Language.Chinese, "排名表" }
    };
    #endregion
    #region 캐릭터 이름 밑에 설명 언어 설정
    /// <summary>
    /// Maps a language value to that language's character description list. Start adds only
    /// English, Japanese, Spanish and Chinese keys, so a Korean key is not present: the indexer
    /// throws KeyNotFoundException and TryGetValue returns false.
    /// </summary>
    private Dictionary<int, List<string>> CharacterDescLanguageDic = new Dictionary<int, List<string>>();

    /// <summary>
    /// 65 entries, matched by index with the name lists. The first 50 hold text and the last 15 are
    /// empty strings, so descriptions for characters 50 through 64 come back as "" rather than out
    /// of range.
    /// </summary>
    private List<string> CharacterDescEnglishLanguage = new List<string>()
    {
        "Faucet Destroyer",
        "Hairdresser",
        "Rap Contest Winner",
        "Lifeguard with Aquaphobia",
        "Overworked Office Worker",
        "Event Manager Celeb",
        "Optimistic Jobseeker",
        "Tactless Deputy",
        "Talented Restaurateur",
        "Chatty Manager",
        "Unlucky Jailbird",
        "Promising Knight",
        "Boss Old Man",
        "Noisy Librarian",
        "Aspiring Aviator",
        "Lamb Skewer Chef",
        "Bored Astronaut",
        "Smart Salesman",
        "Timid Orc Chieftain",
        "Inquisitive Explorer",
        "Popular Magician Beauty",
        "Ice Maiden",
        "Sheriff",
        "Hapless Last Ninja",
        "Weight Loss Master",
        "Top Rookie Wrestler",
        "Jobless Ghost",
        "International Spy",
        "Boxing Coach",
        "Pyramid Mart Cashier",
        "Can’t Handle Cold",
        "Swift Movements",
        "10 Years on Basic Research",
        "Professional Thief",
        "Thief’s Assistant",
        "Graceful Ballerina",
        "Jumbo Dumpling Lover",
        "Clumsy Seductress",
        "Queen of the Jungle",
        "Supreme Martial Artist",
        "Carefree Soul",
        "Water Ninja out of Water",
        "Expert Granny Cosplayer",
        "Gone with the Wind",
        "Native Indian in His Element",
        "Pigeon in Disguise",
        "Sad, Half-Baked Cookie",
        "Blue",
        "Green",
        "Red",
        "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
    };
    /// <summary>
    /// Japanese descriptions with the same layout: 50 texts followed by 15 empty strings, 65 in
    /// all.
    /// </summary>
    private List<string> CharacterDescJapaneseLanguage = new List<string>()
    {
        "水栓破壊の常習犯",
        "ヘアサロン経営者",
        "中学ラップ選手権の覇者",
        "水が怖いレスキュー隊員",
        "残業疲れの会社員",
        "タイムセール販売の帝王",
        "ポジティブすぎる就活生",
        "空気が読めない係長",
        "多芸な飲食起業家",
        "おしゃべりな万年課長",
        "罪なき囚人",
        "前途多難な騎士",
        "超ド級魔道士",
        "口うるさい図書館書記",
        "夢見がちな飛行士",
        "中華の料理人",
        "暇な宇宙飛行士",
        "頭の切れるセールス王",
        "気の小さいオーク族長",
        "好奇心旺盛な冒険家",
        "人気爆発の美人マジシャン",
        "冷めた今時女子",
        "正義の保安官",
        "生真面目な忍者の末裔",
        "ダイエットを極めし者",
        "新人王レスラー",
        "律儀な幽霊",
        "世界を股にかけるスパイ",
        "ボクシングのコーチ",
        "スフィンクスマートの店員",
        "ヒマラヤ随一の寒がり",
        "すばしこい兵隊さん",
        "基礎研究を繰り返すこと10年目",
        "プロの煙突ダイバー",
        "煙突ダイバーの助手",
        "才気あふれるバレリーナ",
        "餃子マニア",
        "誘惑が下手な悪魔",
        "密林の女王",
        "道場破りの達人",
        "フリーダムな魂の持ち主",
        "水遁の術の使い手",
        "老女コスプレの専門家",
        "風吹くままにさすらう族長",
        "水を得た先住民",
        "実はハト",
        "残念な焼き具合のクッキー",
        "戦隊(青)",
        "戦隊(緑)",
        "戦隊(赤)",
        "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
    };
    /// <summary>
    /// Spanish descriptions: 50 texts followed by 15 empty strings, 65 in all, aligned with the
    /// Spanish names.
    /// </summary>
    private List<string> CharacterDescSpanishLanguage = new List<string>()
    {
        "Destrozagrifos",
        "Peluquero",
        "Ganador de Concursos de Rap",
        "Socorrista con hidrofobia",
        "Oficinista explotada",
        "Famoso organizador de eventos",
        "Optimista buscador de empleo",
        "Políticamente incorrecto",
        "Exitoso chef",
        "Gerente parlanchín",
        "Preso desafortunado",
        "Prometedor caballero",
        "Viejo mago",
        "Bibliotecario ruidoso",
        "Aspirante a aviadora",
        "Chef de brochetas de cordero",
        "Astronauta aburrido",
        "Comerciante astuto",
        "Tímido rey de los orcos",
        "Exploradora fisgona",
        "Popular belleza de la magia",
        "Doncella de Hielo",
        "Sheriff",
        "La desventurada última ninja",
        "Maestro de la pérdida de peso",
        "Aprendiz de luchador número 1",
        "Fantasma desempleada",
        "Espía internacional",
        "Entrenadora de boxeo",
        "Cajero del Zoco",
        "No soporta el frío",
        "Movimientos ágiles",
        "10 Años en Investigación de base",
        "Ladrón profesional",
        "Ayudante de ladrón",
        "Grácil bailarina",
        "Amante de las empanadillas gigantes",
        "Seductora patosa",
        "Reina de la selva",
        "Maestro supremo de las Artes marciales",
        "Espíritu libre",
        "Ninja acuático de secano",
        "Abuelita Cosplayer experta",
        "De capa caída",
        "Indio nativo como pez en el agua",
        "Paloma disfrazada",
        "Galleta triste a medio hacer",
        "Azul",
        "Verde",
        "Rojo",
        "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
    };
    /// <summary>
    /// Chinese descriptions: 50 texts followed by 15 empty strings, 65 in all, in the same
    /// positions as the Chinese names.
    /// </summary>
    private List<string> CharacterDescChineseLanguage = new List<string>()
    {
        "水龙头主犯",
        "美发店店长",
        "中校说唱冠军",
        "怕水的海上救生员",
        "不断加班的职员",
        "走场驻唱",
        "乐观的待业青年",
        "呆头代理",
        "杂耍大厨",
        "话痨科长",
        "冤枉的犯人",
        "众望的骑士",
        "老头子",
        "图书馆文书",
        "有梦的飞行员",
        "羊肉串店主厨",
        "无聊的航天员",
        "灵敏的售货员",
        "胆小的兽人族长",
        "好奇心强探险家",
        "受欢迎的美女魔术师",
        "高冷都市女",
        "正义保安",
        "最后的忍者",
        "减肥达人",
        "新人摔跤王",
        "实质的鬼",
        "国际间谍",
        "拳击教练",
        "奇怪的店员",
        "怕冷的块头",
        "轻盈的步伐",
        "刻苦研究人员",
        "专业烟囱犯",
        "烟囱犯助手",
        "才艺芭蕾舞者",
        "包子美食家",
        "呆萌的恶魔",
        "密林主",
        "砸砖第六",
        "自由的灵魂",
        "愚蠢的忍者",
        "专业假扮老太太",
        "随风消失的族长",
        "水里的印第安",
        "鸽子咯咯咯",
        "烧焦的饼干",
        "小蓝",
        "小绿",
        "小红",
        "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
    };
    #endregion
    #region 사용(Select)(Selected) 설정
    //해당 캐릭터 사용하기 변경되는 글자
    private Dictionary<int, string> SelectTextLanguage = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.English, "Select" },
        { (int)LocalizationManager.Language.Japanese, "待機中" },
        { (int)LocalizationManager.Language.Spanish, "Seleccionar" },
        { (int)LocalizationManager.Language.Chinese, "有待" }
    };
    /// <summary>
    /// Counterpart of SelectTextLanguage for the in-use state. Like that table it has English,
    /// Japanese, Spanish and Chinese keys but no Korean key.
    /// </summary>
    private Dictionary<int, string> SelectedTextLanguage = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.English, "Selected" },
        { (int)LocalizationManager.Language.Japanese, "使用中" },
        { (int)LocalizationManager.Language.Spanish, "Seleccionado" },
        { (int)LocalizationManager.Language.Chinese, "在使用中" }
    };
    #endregion
    #region Tip 언어
    /// <summary>
    /// Seven loading tips. Each tip list holds seven, and the same position carries the same tip in
    /// every language. TipLanguageDic selects the list by language.
    /// </summary>
    private List<string> TipEnglishList = new List<string>()
    {
        "You can change your characters in the Lobby.",
        "You can change the controls in Settings.",
        "It is generally a good idea to follow the Coins.",
        "Find Crowns on hidden paths.",
        "There are characters that you can obtain from Special missions.",
        "You receive a Key when you clear a stage for the first time.",
        "When you touch the ground, the number of Jump is charged up to once."
    };
    /// <summary>
    /// Japanese tips, seven entries, in the same order as TipEnglishList.
    /// </summary>
    private List<string> TipJapaneseList = new List<string>()
    {
        "ロビーでキャラクターを交代できます。",
        "設定で操作法を変更できます。",
        "コインを追っていくと道があります。",
        "隠しルートでクラウンを見つけましょう。",
        "特殊ミッションで入手できるキャラクターが存在します。",
        "最初にステージをクリアしたときにカギがもらえます。",
        "地面に触れると、ジャンプ回数が最大1回チャージされます。"
    };
    /// <summary>
    /// Spanish tips, seven entries, in the same order as TipEnglishList.
    /// </summary>
    private List<string> TipSpanishList = new List<string>()
    {
        "Puedes cambiar de personaje en el Vestíbulo.",
        "Puedes modificar los controles en Configuración.",
        "Por lo general es buena idea seguir las monedas.",
        "Encuentra coronas en caminos ocultos.",
        "Puedes conseguir algunos personajes en misiones especiales.",
        "Consigues una llave cuando superas una fase por primera vez.",
        "Cuando tocas el suelo, el número de Salto se recarga."
    };
    /// <summary>
    /// Chinese tips, seven entries, in the same order as TipEnglishList.
    /// </summary>
    private List<string> TipChineseList = new List<string>()
    {
        "可在主界面更换角色。",
        "可在设置中更换操作方式。",
        "跟随金币就是路线。",
        "请在隐藏的道路中寻找皇冠。",
        "个别角色，可通过特殊任务获取。",
        "首次通关时，可获得钥匙。",
        "碰到地面时，跳跃次数至少可增加1次。"
    };
    /// <summary>
    /// Filled by Start with four language keys and no Korean key. Callers get a whole list and
    /// choose a tip from it, for example by a random index from 0 to Count - 1.
    /// </summary>
    private Dictionary<int, List<string>> TipLanguageDic = new Dictionary<int, List<string>>();
    #endregion
    #region 캐릭터 사망 멘트
    /// <summary>
    /// Four death-screen lines. Each language list has four entries, so an index from 0 to 3 is
    /// valid in every one of them.
    /// </summary>
    private List<string> DeathCommentEnglish = new List<string>()
    {
        "If you finish the game in a one go, the developers will cry!",
        "It was a good game...",
        "The check point isn’t far away!",
        "Just one more game...!"
    };
    /// <summary>
    /// Japanese death lines, four entries.
    /// </summary>
    private List<string> DeathCommentJapanese = new List<string>()
    {
        "たまにはミスしちゃってもいいんだぞ？",
        "歴史的な勝負だった…",
        "チェックポイントまであと少し！",
        "もう1回だけ遊ぼうかな…？"
    };
    /// <summary>
    /// Spanish death lines, four entries.
    /// </summary>
    private List<string> DeathCommentSpanish = new List<string>()
    {
        "Si terminas el juego de una sentada, ¡los desarrolladores llorarán!",
        "Era un buen juego...",
        "¡El punto de control no anda lejos!",
        "¡Solo una partida más...!"
    };
    /// <summary>
    /// Chinese death lines, four entries.
    /// </summary>
    private List<string> DeathCommentChinese = new List<string>()
    {
        "太精彩了...",
        "距离存档位不远了！",
        "再来一局？",
        "怎么可能让你一次就通关呢？"
    };
    /// <summary>
    /// Filled by Start with the four lists above, keyed by language, with no Korean key. It is
    /// separate from the public DeathCommnentList, which holds only the three English lines added
    /// in Start.
    /// </summary>
    private Dictionary<int, List<string>> DeathCommentLanguageDic = new Dictionary<int, List<string>>();
    #endregion

    #region VS_Result_Score
    /// <summary>
    /// Word shown for the practice revive count in place of a number, keyed by all five languages.
    /// </summary>
    private Dictionary<int, string> NumberOfPracticeRevivePointLanguage = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "많음" },
        { (int)LocalizationManager.Language.English, "a lot" },
        { (int)LocalizationManager.Language.Japanese, "沢山" },
        { (int)LocalizationManager.Language.Spanish, "Mucho" },
        { (int)LocalizationManager.Language.Chinese, "丰富" }
    };
    #endregion
    #region PopUP UI
    /// <summary>
    /// The Korean and Japanese entries hold the single letters "x" here and "o" in
    /// SelectedLanguageDic, while the other languages hold words. Callers get whichever string the
    /// current language maps to.
    /// </summary>
    private Dictionary<int, string> SelectLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "x" },
        { (int)LocalizationManager.Language.English, "select" },
        { (int)LocalizationManager.Language.Japanese, "x" },
        { (int)LocalizationManager.Language.Spanish, "Seleccionar" },
        { (int)LocalizationManager.Language.Chinese, "选择" }
    };

    //선택된 언어 글자 표시
    private Dictionary<int, string> SelectedLanguageDic = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "o" },
        { (int)LocalizationManager.Language.English, "selected" },
        { (int)LocalizationManager.Language.Japanese, "o" },
        { (int)LocalizationManager.Language.Spanish, "Seleccionado" },
        { (int)LocalizationManager.Language.Chinese, "选" }
    };
    #endregion
    #region 구글 로그인 언어
    /// <summary>
    /// Sign-in button label, with all five language keys.
    /// </summary>
    private Dictionary<int, string> GoolglePlayLogin = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "구글플레이 로그인" },
        { (int)LocalizationManager.Language.English, "Login with GooglePlay" },
        { (int)LocalizationManager.Language.Japanese, "Google Play ログイン" },
        { (int)LocalizationManager.Language.Spanish, "Google Play Inicio de sesión" },
        { (int)LocalizationManager.Language.Chinese, "谷歌登录" }
    };

    /// <summary>
    /// Sign-out label, with all five language keys, read through aGoolglePlayLogout.
    /// </summary>
    private Dictionary<int, string> GoolglePlayLogout = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.Korean, "구글플레이 로그아웃" },
        { (int)LocalizationManager.Language.English, "GooglePlay logout" },
        { (int)LocalizationManager.Language.Japanese, "Google Playのログアウト" },
        { (int)LocalizationManager.Language.Spanish, "Google play cerrar sesión" },
        { (int)LocalizationManager.Language.Chinese, "谷歌播放注销" }
    };
    #endregion
    #region Option(옵션) 버전 연결, 해제 글씨
    /// <summary>
    /// Holds only English and Korean keys, so a lookup with any other language value through the
    /// indexer throws KeyNotFoundException.
    /// </summary>
    private Dictionary<int, string> ConnectionWord = new Dictionary<int, string>()
    {
          { (int)LocalizationManager.Language.English, "Connect" },
        { (int)LocalizationManager.Language.Korean, "기기 연결" },
    };
    /// <summary>
    /// Same two keys as ConnectionWord. Both tables are exposed through read-only properties, so
    /// the reference cannot be replaced, though callers can still change the entries of the
    /// returned dictionary.
    /// </summary>
    private Dictionary<int, string> DisConnectionWord = new Dictionary<int, string>()
    {
        { (int)LocalizationManager.Language.English, "Disconnect" },
        { (int)LocalizationManager.Language.Korean, "연결 끊기" },
    };
    #endregion
    #endregion

    /// <summary>
    /// Runs whenever an instance is constructed, either by the static initializer or by Unity when
    /// the component is created. It touches no Unity API and only publishes the instance.
    /// </summary>
    public LanguageDictionary()
    {
        // All field initializers run before this body, so every fixed table already exists when
        // the instance becomes visible through Ins.
        Ins = this;
    }

    #region 프로퍼티
    /// <summary>
    /// Each property returns the object stored in its field, not a copy, so changes made by a
    /// caller are seen by every reader. Each setter replaces the field, and a replacement made
    /// after Start does not reach the lists that Start already built from the old object.
    /// </summary>
    public List<CharacterUseButtonLanguage> aCharacterUseButtonLanguageList { get { return CharacterUseButtonLanguageList; } set { CharacterUseButtonLanguageList = value; } }
    public Dictionary<int, string> aCharacterUseButtonLanguageDic { get { return CharacterUseButtonLanguageDic; } set { CharacterUseButtonLanguageDic = value; } }
    /// <summary>
    /// Assigning here after Start leaves StageNameDicList[0] pointing to the earlier dictionary, so
    /// title lookups by stage index keep showing the old text.
    /// </summary>
    public Dictionary<int, string> aMadCityLanguageDic { get { return MadCityLanguageDic; } set { MadCityLanguageDic = value; } }
    public Dictionary<int, string> aFantasyLanguageDic { get { return FantasyLanguageDic; } set { FantasyLanguageDic = value; } }
    public Dictionary<int, string> aToyLandLanguageDic { get { return ToyLandLanguageDic; } set { ToyLandLanguageDic = value; } }
    public Dictionary<int, string> aCaveLanguageDic { get { return CaveLanguageDic; } set { CaveLanguageDic = value; } }
    public Dictionary<int, string> aSpaceLanguageDic { get { return SpaceLanguageDic; } set { SpaceLanguageDic = value; } }
    public Dictionary<int, string> aTundraLanguageDic { get { return TundraLanguageDic; } set { TundraLanguageDic = value; } }
    public Dictionary<int, string> aJungleLanguageDic { get { return JungleLanguageDic; } set { JungleLanguageDic = value; } }
    public Dictionary<int, string> aFoodLanguageDic { get { return FoodLanguageDic; } set { FoodLanguageDic = value; } }
    /// <summary>
    /// Replacing this after Start does not update index 8 of StageNameDicList. Editing the returned
    /// dictionary in place does update it, because both refer to the same object.
    /// </summary>
    public Dictionary<int, string> aMadCity_Easy_LanguageDic { get { return MadCity_Easy_LanguageDic; } set { MadCity_Easy_LanguageDic = value; } }
    public Dictionary<int, string> aMadCity_Hard_LanguageDic { get { return MadCity_Hard_LanguageDic; } set { MadCity_Hard_LanguageDic = value; } }
    public Dictionary<int, string> aFantasy_Easy_LanguageDic { get { return Fantasy_Easy_LanguageDic; } set { Fantasy_Easy_LanguageDic = value; } }
    public Dictionary<int, string> aFantasy_Hard_LanguageDic { get { return Fantasy_Hard_LanguageDic; } set { Fantasy_Hard_LanguageDic = value; } }
    public Dictionary<int, string> aGhostTownLanguageDic { get { return GhostTownLanguageDic; } set { GhostTownLanguageDic = value; } }
    public Dictionary<int, string> aHonestyLanguageDic { get { return HonestyLanguageDic; } set { HonestyLanguageDic = value; } }
    public Dictionary<int, string> aMadCityDescLanguageDic { get { return MadCityDescLanguageDic; } set { MadCityDescLanguageDic = value; } }
    public Dictionary<int, string> aFantasyDescLanguageDic { get { return FantasyDescLanguageDic; } set { FantasyDescLanguageDic = value; } }
    public Dictionary<int, string> aToylandDescLanguageDic { get { return ToylandDescLanguageDic; } set { ToylandDescLanguageDic = value; } }
    public Dictionary<int, string> aCaveDescLanguageDic { get { return CaveDescLanguageDic; } set { CaveDescLanguageDic = value; } }
    public Dictionary<int, string> aSpaceDescLanguageDic { get { return SpaceDescLanguageDic; } set { SpaceDescLanguageDic = value; } }
    public Dictionary<int, string> aTundraDescLanguageDic { get { return TundraDescLanguageDic; } set { TundraDescLanguageDic = value; } }
    public Dictionary<int, string> aJungleDescLanguageDic { get { return JungleDescLanguageDic; } set { JungleDescLanguageDic = value; } }
    public Dictionary<int, string> aFoodDescLanguageDic { get { return FoodDescLanguageDic; } set { FoodDescLanguageDic = value; } }
    public Dictionary<int, string> aMadCity_Easy_DescLanguageDic { get { return MadCity_Easy_DescLanguageDic; } set { MadCity_Easy_DescLanguageDic = value; } }
    /// <summary>
    /// Despite the _3_ in its name, this reads and writes the MadCity_Hard_DescLanguageDic field.
    /// </summary>
    public Dictionary<int, string> aMadCity_3_DescLanguageDic { get { return MadCity_Hard_DescLanguageDic; } set { MadCity_Hard_DescLanguageDic = value; } }
    public Dictionary<int, string> aFantasy_Easy_DescLanguageDic { get { return Fantasy_Easy_DescLanguageDic; } set { Fantasy_Easy_DescLanguageDic = value; } }
    /// <summary>
    /// Replacing this after Start leaves indexes 11, 12 and 13 of StageDescLanguageDicList still
    /// sharing the previous object.
    /// </summary>
    public Dictionary<int, string> aFantasy_Hard_DescLanguageDic { get { return Fantasy_Hard_DescLanguageDic; } set { Fantasy_Hard_DescLanguageDic = value; } }
    public Dictionary<int, string> aLevelEasyDic { get { return LevelEasyDic; } set { LevelEasyDic = value; } }
    public Dictionary<int, string> aLevelNormalDic { get { return LevelNormalDic; } set { LevelNormalDic = value; } }
    public Dictionary<int, string> aLevelHardDic { get { return LevelHardDic; } set { LevelHardDic = value; } }
    public Dictionary<int, string> aPracModeRevivepossibilitylDic { get { return PracModeRevivepossibilitylDic; } set { PracModeRevivepossibilitylDic = value; } }
    public Dictionary<int, string> aGenerModeRevivepossibilitylDic { get { return GenerModeRevivepossibilitylDic; } set { GenerModeRevivepossibilitylDic = value; } }
    /// <summary>
    /// Returns the English mission table keyed by mission number. The other languages have their
    /// own properties below, one table per language.
    /// </summary>
    public Dictionary<int, string> aMissionInfoDic { get { return MissionInfoDic; } set { MissionInfoDic = value; } }
    public Dictionary<int, string> aMissionInfoJapaneseDic { get { return MissionInfoJapaneseDic; } set { MissionInfoJapaneseDic = value; } }
    public Dictionary<int, string> aMissionInfoSpanishDic { get { return MissionInfoSpanishDic; } set { MissionInfoSpanishDic = value; } }
    public Dictionary<int, string> aMissionInfoChineseDic { get { return MissionInfoChineseDic; } set { MissionInfoChineseDic = value; } }
    public List<string> aCharacterEnglishName { get { return CharacterEnglishName; } set { CharacterEnglishName = value; } }
    public List<string> aCharacterJapaneseName { get { return CharacterJapaneseName; } set { CharacterJapaneseName = value; } }
    public List<string> aCharacterSpanishName { get { return CharacterSpanishName; } set { CharacterSpanishName = value; } }
    public List<string> aCharacterChineseName { get { return CharacterChineseName; } set { CharacterChineseName = value; } }
    public Dictionary<int, string> aStageLevelPracticeTextDic { get { return StageLevelPracticeTextDic; } set { StageLevelPracticeTextDic = value; } }
    public Dictionary<int, string> aStageLevelBasicTextDic { get { return StageLevelBasicTextDic; } set { StageLevelBasicTextDic = value; } }
    public Dictionary<int, string> aStageLevelChallengeTextDic { get { return StageLevelChallengeTextDic; } set { StageLevelChallengeTextDic = value; } }
    /// <summary>
    /// Gives outside access to the private tier list. Reading it before Start returns the empty
    /// list.
    /// </summary>
    public List<Dictionary<int, string>> aStageLevelLanguageList { get { return StageLevelLanguageList; } set { StageLevelLanguageList = value; } }
    public Dictionary<int, string> aStepLanguageDic { get { return StepLanguageDic; } set { StepLanguageDic = value; } }
    public Dictionary<int, string> aRankTableLanguageDic { get { return RankTableLanguageDic; } set { RankTableLanguageDic = value; } }
    /// <summary>
    /// Returns the language-to-list map. Before Start it has no keys at all; afterwards it has
    /// four.
    /// </summary>
    public Dictionary<int, List<string>> aCharacterDescLanguageDic { get { return CharacterDescLanguageDic; } set { CharacterDescLanguageDic = value; } }
    public List<string> aCharacterDescEnglishLanguage { get { return CharacterDescEnglishLanguage; } set { CharacterDescEnglishLanguage = value; } }
    public List<string> aCharacterDescJapaneseLanguage { get { return CharacterDescJapaneseLanguage; } set { CharacterDescJapaneseLanguage = value; } }
    public List<string> aCharacterDescSpanishLanguage { get { return CharacterDescSpanishLanguage; } set { CharacterDescSpanishLanguage = value; } }
    public List<string> aCharacterDescChineseLanguage { get { return CharacterDescChineseLanguage; } set { CharacterDescChineseLanguage = value; } }
    public Dictionary<int, string> aSelectTextLanguage { get { return SelectTextLanguage; } set { SelectTextLanguage = value; } }
    public Dictionary<int, string> aSelectedTextLanguage { get { return SelectedTextLanguage; } set { SelectedTextLanguage = value; } }
    public List<string> aTipEnglishList { get { return TipEnglishList; } set { TipEnglishList = value; } }
    public List<string> aTipJapaneseList { get { return TipJapaneseList; } set { TipJapaneseList = value; } }
    public List<string> aTipSpanishList { get { return TipSpanishList; } set { TipSpanishList = value; } }
    public List<string> aTipChineseList { get { return TipChineseList; } set { TipChineseList = value; } }
    /// <summary>
    /// Same timing as aCharacterDescLanguageDic: it is empty until Start adds its four language
    /// lists.
    /// </summary>
    public Dictionary<int, List<string>> aTipLanguageDic { get { return TipLanguageDic; } set { TipLanguageDic = value; } }
    public Dictionary<int, List<string>> aDeathCommentLanguageDic { get { return DeathCommentLanguageDic; } set { DeathCommentLanguageDic = value; } }
    public Dictionary<int, string> aNumberOfPracticeRevivePointLanguage { get { return NumberOfPracticeRevivePointLanguage; } set { NumberOfPracticeRevivePointLanguage = value; } }
    public Dictionary<int, string> aSelectLanguageDic { get { return SelectLanguageDic; } set { SelectLanguageDic = value; } }
    public Dictionary<int, string> aSelectedLanguageDic { get { return SelectedLanguageDic; } set { SelectedLanguageDic = value; } }
    public Dictionary<int, string> aGoolglePlayLogin { get { return GoolglePlayLogin; } set { GoolglePlayLogin = value; } }
    public Dictionary<int, string> aGoolglePlayLogout { get { return GoolglePlayLogout; } set { GoolglePlayLogout = value; } }
    /// <summary>
    /// Getter only. Callers can read and edit the table but cannot swap in another dictionary.
    /// </summary>
    public Dictionary<int, string> aConnectionWord { get { return ConnectionWord; } }
    public Dictionary<int, string> aDisConnectionWord { get { return DisConnectionWord; } }
    #endregion


    /// <summary>
    /// Unity calls this before Start. It marks the object to survive scene changes, so the tables
    /// built in Start stay available after later scenes load.
    /// </summary>
    void Awake()
    {
        // Unity applies DontDestroyOnLoad to root GameObjects, so this component needs to sit on a
        // root object for the text tables to persist across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Builds every assembled collection. Unity calls Start after the Awake calls of objects loaded
    /// with it, so code reading these lists during its own Awake finds them empty. The Add order
    /// fixes each index that callers use.
    /// </summary>
    private void Start()
    {
        #region 순서에 맞게 스테이지 이름 들어감
        // StageNameDicList index 0. Each following Add takes the next index, up to 13.
        StageNameDicList.Add(MadCityLanguageDic);
        StageNameDicList.Add(FantasyLanguageDic);
        StageNameDicList.Add(ToyLandLanguageDic);
        StageNameDicList.Add(CaveLanguageDic);
        StageNameDicList.Add(SpaceLanguageDic);
        StageNameDicList.Add(TundraLanguageDic);
        StageNameDicList.Add(JungleLanguageDic);
        StageNameDicList.Add(FoodLanguageDic);
        // The easy variants go in at 8 and 9, ahead of the hard variants at 10 and 11.
        StageNameDicList.Add(MadCity_Easy_LanguageDic);
        StageNameDicList.Add(Fantasy_Easy_LanguageDic);
        StageNameDicList.Add(MadCity_Hard_LanguageDic);
        StageNameDicList.Add(Fantasy_Hard_LanguageDic);
        // GhostTown at 12 and Honesty at 13 complete the 14 title entries.
        StageNameDicList.Add(GhostTownLanguageDic);
        StageNameDicList.Add(HonestyLanguageDic);
        #endregion

        #region 스테이지별 게임 설명(순서에 맞게 스테이지 이름 들어감)
        // StageDescLanguageDicList index 0. Indexes 0 through 7 follow the same stage order as the
        // title list.
        StageDescLanguageDicList.Add(MadCityDescLanguageDic);
        StageDescLanguageDicList.Add(FantasyDescLanguageDic);
        StageDescLanguageDicList.Add(ToylandDescLanguageDic);
        StageDescLanguageDicList.Add(CaveDescLanguageDic);
        StageDescLanguageDicList.Add(SpaceDescLanguageDic);
        StageDescLanguageDicList.Add(TundraDescLanguageDic);
        StageDescLanguageDicList.Add(JungleDescLanguageDic);
        StageDescLanguageDicList.Add(FoodDescLanguageDic);
        // Indexes 8 through 11 take the MadCity easy, MadCity hard, Fantasy easy and Fantasy hard
        // descriptions in that order.
        StageDescLanguageDicList.Add(MadCity_Easy_DescLanguageDic);
        StageDescLanguageDicList.Add(MadCity_Hard_DescLanguageDic);
        StageDescLanguageDicList.Add(Fantasy_Easy_DescLanguageDic);
        StageDescLanguageDicList.Add(Fantasy_Hard_DescLanguageDic);
        // Adds the same Fantasy_Hard object again, at index 12, and the next line adds it at 13.
        // This keeps the description list at 14 entries, matching the title list.
        StageDescLanguageDicList.Add(Fantasy_Hard_DescLanguageDic);
        StageDescLanguageDicList.Add(Fantasy_Hard_DescLanguageDic);
        #endregion

        #region 스테이지 난이도
        // Indexes 0, 1 and 2 become easy, normal and hard.
        LevelLanguageDicList.Add(LevelEasyDic);
        LevelLanguageDicList.Add(LevelNormalDic);
        LevelLanguageDicList.Add(LevelHardDic);
        #endregion

        #region 모드별 부활 횟수
        // Index 0 is the practice label and index 1 the general-mode label.
        ModeRevivepossibilityLanguageDicList.Add(PracModeRevivepossibilitylDic);
        ModeRevivepossibilityLanguageDicList.Add(GenerModeRevivepossibilitylDic);
        #endregion
        #region 캐릭터 사망 멘트
        // Appends three fixed English lines to the public DeathCommnentList. Since nothing clears
        // the list first, a second run of Start would leave six entries.
        DeathCommnentList.Add("Do you want to try one more round?");
        DeathCommnentList.Add("How will we survive if you break all at once?");
        DeathCommnentList.Add("It was a good game..");
        #endregion
        #region 미션~위치문구
        #region 단계 표시(연습, 기본, 도전)
        // Indexes 0, 1 and 2 become practice, basic and challenge.
        StageLevelLanguageList.Add(StageLevelPracticeTextDic);
        StageLevelLanguageList.Add(StageLevelBasicTextDic);
        StageLevelLanguageList.Add(StageLevelChallengeTextDic);
        #endregion
        #region 캐릭터 이름 밑에 설명 언어 설정
        // Dictionary.Add throws ArgumentException when a key already exists, so these calls depend
        // on Start running only once per instance. A second run would fail at the first duplicate
        // key.
        CharacterDescLanguageDic.Add((int)LocalizationManager.Language.English, CharacterDescEnglishLanguage);
        CharacterDescLanguageDic.Add((int)LocalizationManager.Language.Japanese, CharacterDescJapaneseLanguage);
        CharacterDescLanguageDic.Add((int)LocalizationManager.Language.Spanish, CharacterDescSpanishLanguage);
        CharacterDescLanguageDic.Add((int)LocalizationManager.Language.Chinese, CharacterDescChineseLanguage);
        #endregion
        #region Tip 언어
        // Adds four tip lists keyed by language, with no Korean entry.
        TipLanguageDic.Add((int)LocalizationManager.Language.English, TipEnglishList);
        TipLanguageDic.Add((int)LocalizationManager.Language.Japanese, TipJapaneseList);
        TipLanguageDic.Add((int)LocalizationManager.Language.Spanish, TipSpanishList);
        TipLanguageDic.Add((int)LocalizationManager.Language.Chinese, TipChineseList);
        #endregion
        #region 캐릭터 사망 멘트
        // Adds four death-line lists keyed by language, with no Korean entry. These are the last
        // collections Start fills.
        DeathCommentLanguageDic.Add((int)LocalizationManager.Language.English, DeathCommentEnglish);
        DeathCommentLanguageDic.Add((int)LocalizationManager.Language.Japanese, DeathCommentJapanese);
        DeathCommentLanguageDic.Add((int)LocalizationManager.Language.Spanish, DeathCommentSpanish);
        DeathCommentLanguageDic.Add((int)LocalizationManager.Language.Chinese, DeathCommentChinese);
        #endregion
        #endregion
    }
}
