using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Which levels of step 1 and step 3 are made, per stage, as set in the inspector.
/// </summary>
public class StageDevelopementManager : MonoBehaviour
{
    public static StageDevelopementManager Ins;

    [System.Serializable]
    public class StepDevelopInform
    {
        public bool IsStepPracticeDevelope;
        public bool IsStepNormalDevelope;
        public bool IsStepChallengeDevelope;
    }

    public List<StepDevelopInform> IsStepOneDevelopeList = new List<StepDevelopInform>();
    public List<StepDevelopInform> IsStepThirdDevelopeList = new List<StepDevelopInform>();

    void Awake()
    {
        Ins = this;
    }
}
