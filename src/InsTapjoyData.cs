/*
 * Holds boolean flag arrays on one shared instance reachable through Ins. Stage flags live in
 * named 20-slot arrays grouped by step, and the constructor also gathers them into three lists so
 * code can reach a stage's array by number instead of by field name. The lists hold the same array
 * objects as the named fields, so setting a flag through either path changes both.
 * setSendThemeStep1PointPassList rebuilds only the step-1 list from the arrays the fields hold at
 * that moment.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class InsTapjoyData
{
    /// <summary>
    /// Created during static initialization, so the constructor below has already filled the lists
    /// before any caller reads Ins; InsTopObject reads this reference and can replace it.
    /// </summary>
    public static InsTapjoyData Ins = new InsTapjoyData();

    /// <summary>
    /// Field initializers run before this body, so every array already exists when it is added.
    /// Step 1 gets twelve arrays (stages 0–11) and steps 0 and 2 get eight each (stages 0–7), in
    /// stage order, so list position equals stage number: SendThemeStep1PointPassList[9][3] is the
    /// same element as SendStageIndex9Step1PassPoint[3].
    /// </summary>
    public InsTapjoyData()
    {
        SendThemeStep1PointPassList.Add(SendStageIndex0Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex1Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex2Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex3Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex4Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex5Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex6Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex7Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex8Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex9Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex10Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex11Step1PassPoint);

        SendThemeStep0PointPassList.Add(SendStageIndex0Step0PassPoint);
        SendThemeStep0PointPassList.Add(SendStageIndex1Step0PassPoint);
        SendThemeStep0PointPassList.Add(SendStageIndex2Step0PassPoint);
        SendThemeStep0PointPassList.Add(SendStageIndex3Step0PassPoint);
        SendThemeStep0PointPassList.Add(SendStageIndex4Step0PassPoint);
        SendThemeStep0PointPassList.Add(SendStageIndex5Step0PassPoint);
        SendThemeStep0PointPassList.Add(SendStageIndex6Step0PassPoint);
        SendThemeStep0PointPassList.Add(SendStageIndex7Step0PassPoint);

        SendThemeStep2PointPassList.Add(SendStageIndex0Step2PassPoint);
        SendThemeStep2PointPassList.Add(SendStageIndex1Step2PassPoint);
        SendThemeStep2PointPassList.Add(SendStageIndex2Step2PassPoint);
        SendThemeStep2PointPassList.Add(SendStageIndex3Step2PassPoint);
        SendThemeStep2PointPassList.Add(SendStageIndex4Step2PassPoint);
        SendThemeStep2PointPassList.Add(SendStageIndex5Step2PassPoint);
        SendThemeStep2PointPassList.Add(SendStageIndex6Step2PassPoint);
        SendThemeStep2PointPassList.Add(SendStageIndex7Step2PassPoint);
    }

    public bool IsInit;//Tapjoy가 초기화 됐는지

    /// <summary>
    /// Indexes 0–499 are valid; any other index throws IndexOutOfRangeException.
    /// </summary>
    public bool[] DidISendPlayCharacterData = new bool[500];

    //isfirstplay step1
    public bool[] SendStageIndex0Step1PassPoint = new bool[20];
    public bool[] SendStageIndex1Step1PassPoint = new bool[20];
    public bool[] SendStageIndex2Step1PassPoint = new bool[20];
    public bool[] SendStageIndex3Step1PassPoint = new bool[20];
    public bool[] SendStageIndex4Step1PassPoint = new bool[20];
    public bool[] SendStageIndex5Step1PassPoint = new bool[20];
    public bool[] SendStageIndex6Step1PassPoint = new bool[20];
    public bool[] SendStageIndex7Step1PassPoint = new bool[20];
    /// <summary>
    /// The stage 8–11 arrays are declared further down, but they exist before the constructor adds
    /// them because all field initializers run first.
    /// </summary>
    public List<bool[]> SendThemeStep1PointPassList = new List<bool[]>();

    //isfirstplay step0
    public bool[] SendStageIndex0Step0PassPoint = new bool[20];
    public bool[] SendStageIndex1Step0PassPoint = new bool[20];
    public bool[] SendStageIndex2Step0PassPoint = new bool[20];
    public bool[] SendStageIndex3Step0PassPoint = new bool[20];
    public bool[] SendStageIndex4Step0PassPoint = new bool[20];
    public bool[] SendStageIndex5Step0PassPoint = new bool[20];
    public bool[] SendStageIndex6Step0PassPoint = new bool[20];
    public bool[] SendStageIndex7Step0PassPoint = new bool[20];
    /// <summary>
    /// Holds only 8 entries, so index 8 or higher throws ArgumentOutOfRangeException.
    /// </summary>
    public List<bool[]> SendThemeStep0PointPassList = new List<bool[]>();

    //isfirstplay step2
    public bool[] SendStageIndex0Step2PassPoint = new bool[20];
    public bool[] SendStageIndex1Step2PassPoint = new bool[20];
    public bool[] SendStageIndex2Step2PassPoint = new bool[20];
    public bool[] SendStageIndex3Step2PassPoint = new bool[20];
    public bool[] SendStageIndex4Step2PassPoint = new bool[20];
    public bool[] SendStageIndex5Step2PassPoint = new bool[20];
    public bool[] SendStageIndex6Step2PassPoint = new bool[20];
    public bool[] SendStageIndex7Step2PassPoint = new bool[20];
    public List<bool[]> SendThemeStep2PointPassList = new List<bool[]>();

    /// <summary>
    /// Each of these six arrays has 300 slots, so valid indexes are 0–299.
    /// </summary>
    public bool[] DidIFirstPlayStep1 = new bool[300];
    public bool[] DidIFirstPlayStep0 = new bool[300];
    public bool[] DidIFirstPlayStep2 = new bool[300];

    public bool[] DidIFirstClearStep1 = new bool[300];
    public bool[] DidIFirstClearStep0 = new bool[300];
    public bool[] DidIFirstClearStep2 = new bool[300];

    public bool[] SendStageIndex8Step1PassPoint = new bool[20];
    public bool[] SendStageIndex9Step1PassPoint = new bool[20];
    public bool[] SendStageIndex10Step1PassPoint = new bool[20];
    public bool[] SendStageIndex11Step1PassPoint = new bool[20];

    /// <summary>
    /// Clears first so repeated calls don't append a second set, then re-adds whatever arrays the
    /// fields currently hold. This is needed when a field has been given a new array object,
    /// because the list would otherwise still point at the old one and flags set through it would
    /// not show in the field. The step-0 and step-2 lists have no such rebuild.
    /// </summary>
    public void setSendThemeStep1PointPassList()
    {
        SendThemeStep1PointPassList.Clear();
        SendThemeStep1PointPassList.Add(SendStageIndex0Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex1Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex2Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex3Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex4Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex5Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex6Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex7Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex8Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex9Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex10Step1PassPoint);
        SendThemeStep1PointPassList.Add(SendStageIndex11Step1PassPoint);
    }
}
