/*
 * Runs the player forward and lets it jump by setting its Rigidbody's velocity each frame, while
 * level pieces stop it through fixPlayer, fixPlayer2 and enterClif. OnEnable hooks rewind to
 * Health.OnDie once, so each death or restart puts back the start parent, frees the body and
 * resumes the run. Start records the first parent and children with their local poses, which
 * CharacterSkinRewind and CameraPointRewind restore, split by the CamPoint tag.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's run: it speeds up forward by accel each second up to maxSpeed, and jumps on the
/// jump key. Level pieces change its values, fix it to objects and stop it.
/// </summary>
public class PlayerMove : MonoBehaviour
{
    public static PlayerMove Ins;

    /// <summary>
    /// At 60 frames a second from rest, accel 260 adds about 4.33 per frame, so forward speed goes
    /// 4.33, 8.67, then caps at 10 on the third frame.
    /// </summary>
    public float accel = 260;
    public float maxSpeed = 10;
    public bool IsFly;
    public int Section;
    public GameObject mainCam;
    public GameObject JointTarget;
    public GameObject Shadow;

    bool CanJump = true;
    bool IsSuperJump = false;
    Vector3 SuperJumpForce = new Vector3(0, 13, 0);
    bool IsPopupReviveSet = false;
    bool IsOnObject = false;
    bool IsRunning = true;
    bool IsJumpKeyDown = false;
    /// <summary>
    /// Health.raiseDie re-enables the component after DeathChallengeMode disabled it; this flag
    /// keeps that second OnEnable from adding rewind to OnDie again.
    /// </summary>
    bool IsFirst = false;

    Transform StartParent;
    List<Transform> StartChildren = new List<Transform>();
    List<Vector3> StartChildPositions = new List<Vector3>();
    List<Quaternion> StartChildRotations = new List<Quaternion>();

    public bool aCanJump { get { return CanJump; } set { CanJump = value; } }
    public bool aIsSuperJump { get { return IsSuperJump; } set { IsSuperJump = value; } }
    public Vector3 aSuperJumpForce { get { return SuperJumpForce; } set { SuperJumpForce = value; } }
    public bool aIsPopupReviveSet { get { return IsPopupReviveSet; } set { IsPopupReviveSet = value; } }
    public bool aIsOnObject { get { return IsOnObject; } }

    void Awake()
    {
        Ins = this;
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    void OnDestroy()
    {
        // OnDie is static, so a destroyed player left on it would still be called.
        Health.OnDie -= rewind;
    }

    void Start()
    {
        StartParent = transform.parent;
        for (int i = 0; i < transform.childCount; i++)
        {
            StartChildren.Add(transform.GetChild(i));
            StartChildPositions.Add(transform.GetChild(i).localPosition);
            StartChildRotations.Add(transform.GetChild(i).localRotation);
        }
    }

    void Update()
    {
        Rigidbody body = GetComponent<Rigidbody>();
        // Gravity follows IsFly every frame, even while the run is stopped.
        body.useGravity = !IsFly;
        if (!IsRunning || IsPopupReviveSet)
        {
            return;
        }
        Vector3 velocity = body.velocity;
        // Min caps forward speed: a z of 15 drops to 10 at once.
        velocity.z = System.Math.Min(velocity.z + accel * Time.deltaTime, maxSpeed);
        body.velocity = velocity;

        // 점프 키를 새로 누를 때만 뛴다
        bool jumpKey = Input.GetKey(KeyCode.Space);
        // IsJumpKeyDown holds last frame's key, so holding Space jumps once.
        if (jumpKey && !IsJumpKeyDown && CanJump)
        {
            Jump(IsSuperJump ? SuperJumpForce : new Vector3(0, 13, 0));
        }
        IsJumpKeyDown = jumpKey;
    }

    public void Jump(Vector3 power)
    {
        // The power adds to the current velocity: falling at y -5, a jump of 13 leaves y 8.
        GetComponent<Rigidbody>().velocity += power;
    }

    public void setIsOnObject(bool input)
    {
        IsOnObject = input;
    }

    /// <summary>
    /// Stops the run with the given constraints (12 freezes position Y and Z); the player rides
    /// its new parent.
    /// </summary>
    public void fixPlayer(int constraints)
    {
        GetComponent<Rigidbody>().constraints = (RigidbodyConstraints)constraints;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        // IsRunning stays false until rewind or awakePlayer sets it again.
        IsRunning = false;
    }

    public void fixPlayer2()
    {
        GetComponent<Rigidbody>().isKinematic = true;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        IsRunning = false;
    }

    public void enterClif()
    {
        IsRunning = false;
        // Vertical speed is kept and forward speed dropped, so the player falls straight down.
        GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y, 0);
        GetComponent<Rigidbody>().useGravity = true;
    }

    public void disableShadow()
    {
        Shadow.SetActive(false);
    }

    public void directDie()
    {
        // Health.die rewinds every OnDie subscriber, then moves the player to its last checkpoint
        // or start.
        GetComponent<Health>().die();
    }

    /// <summary>
    /// 부활 창이 닫히면 다시 달린다
    /// </summary>
    public void awakePlayer()
    {
        // Update still stays idle while IsPopupReviveSet is true; only rewind clears that flag.
        IsRunning = true;
    }

    public void CharacterSkinRewind()
    {
        for (int i = 0; i < StartChildren.Count; i++)
        {
            if (!StartChildren[i].CompareTag("CamPoint"))
            {
                putChildBack(i);
            }
        }
    }

    public void CameraPointRewind()
    {
        for (int i = 0; i < StartChildren.Count; i++)
        {
            if (StartChildren[i].CompareTag("CamPoint"))
            {
                putChildBack(i);
            }
        }
    }

    void putChildBack(int index)
    {
        // With worldPositionStays false the child is reattached, then its sibling order and
        // recorded local pose from Start are restored.
        StartChildren[index].SetParent(transform, false);
        StartChildren[index].SetSiblingIndex(index);
        StartChildren[index].localPosition = StartChildPositions[index];
        StartChildren[index].localRotation = StartChildRotations[index];
    }

    /// <summary>
    /// A death or restart ends fix, drop and pause.
    /// </summary>
    public void rewind()
    {
        Rigidbody body = GetComponent<Rigidbody>();
        // SetParent keeps the world position here; die and reGame move the player afterwards.
        transform.SetParent(StartParent);
        body.constraints = RigidbodyConstraints.None;
        body.isKinematic = false;
        body.velocity = Vector3.zero;
        // Clearing the revive flag lets Update run again.
        IsPopupReviveSet = false;
        IsRunning = true;
        if (Shadow != null)
        {
            Shadow.SetActive(true);
        }
    }
}
