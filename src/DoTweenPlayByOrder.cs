using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Enables the tweens in TweenList one at a time, in list order, each time doNextTweenPlay is
/// called.
/// </summary>
public class DoTweenPlayByOrder : MonoBehaviour
{
    public List<DOTweenAnimation> TweenList = new List<DOTweenAnimation>();
    public List<Component> ComponentList = new List<Component>();
    int index = 0;
    // Start is called before the first frame update
    void Start()
    {
        // Starts at 1, so the first doNextTweenPlay enables the second tween; entry 0 is left as
        // set in the scene.
        index++;
    }

    public void doNextTweenPlay()
    {
        Debug.Log("DoTweenComplete" + index);
        if (index < TweenList.Count)
        {
            TweenList[index].enabled = true;
            TweenList[index].isActive = true;
            Debug.Log("DoTweenComplete" + index);
            index++;
        }
    }
    public void doTweenPlay()
    {
        // index is one past the entry doNextTweenPlay just enabled (entry 0 before any call).
        TweenList[index - 1].DOPlay();
    }
}
