using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's deaths: every level piece rewinds through OnDie, and the player comes back at the
/// last checkpoint it entered, or at its start.
/// </summary>
public class Health : MonoBehaviour
{
    public delegate void DieEventHandler();
    public static event DieEventHandler OnDie;

    public GameObject MainCamera;
    public GameObject MobileCanvas;
    public List<GameObject> CheckPointObjectSet_ = new List<GameObject>();
    public OpenReadyReviveSet ReadyReviveSet;

    Vector3 StartPosition;
    GameObject LastCheckPoint;

    void Start()
    {
        StartPosition = transform.position;
    }

    void OnTriggerEnter(Collider other)
    {
        if (CheckPointObjectSet_.Contains(other.gameObject))
        {
            LastCheckPoint = other.gameObject;
        }
    }

    void raiseDie()
    {
        if (OnDie != null)
        {
            OnDie();
        }
        GetComponent<PlayerMove>().enabled = true;
    }

    public void die()
    {
        raiseDie();
        transform.position = LastCheckPoint != null ? LastCheckPoint.transform.position : StartPosition;
    }

    /// <summary>
    /// 처음부터 다시하기: no checkpoint.
    /// </summary>
    public void reGame()
    {
        LastCheckPoint = null;
        raiseDie();
        transform.position = StartPosition;
    }

    /// <summary>
    /// Spends one revive item (none with infinite wings) and opens the ready panel; with no item
    /// left nothing happens.
    /// </summary>
    public void revive()
    {
        if (!InsNonGameData.Ins.aIsInfiniteWing)
        {
            if (InsCommon.Ins.aTotalReviveGoods <= 0)
            {
                return;
            }
            InsCommon.Ins.aTotalReviveGoods--;
        }
        InsCommonAchievement.Ins.ach_useWing++;
        GetComponent<PlayerMove>().aIsPopupReviveSet = true;
        ReadyReviveSet.gameObject.SetActive(true);
    }

    /// <summary>
    /// A challenge run has no checkpoints: the pieces rewind and the player stops where it is.
    /// </summary>
    public void DeathChallengeMode()
    {
        raiseDie();
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<PlayerMove>().enabled = false;
    }
}
