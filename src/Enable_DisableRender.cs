/*
 * Sets this object's MeshRenderer.enabled to EnabledValue, either at once on each OnEnable when
 * IsCollisionEvent is false, or on trigger or collision contact with a Player-tagged object.
 * rewind writes back the value read in Start. It runs on Health.OnDie and whenever this component
 * is disabled.
 */
using UnityEngine;

public class Enable_DisableRender : MonoBehaviour
{
    /// <summary>
    /// 충돌 이벤트 여부
    /// </summary>
    public bool IsCollisionEvent;
    bool IsFirst = false;
    public bool EnabledValue;
    bool InitEnabled;
    // Start is called before the first frame update
    void Start()
    {
        // Start runs after the first OnEnable. With IsCollisionEvent false, the renderer already
        // holds EnabledValue here, so that value is what gets recorded.
        InitEnabled = this.GetComponent<MeshRenderer>().enabled;
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
        //충돌 이벤트가 아니면 바로 실행
        if (!IsCollisionEvent)
        {
            this.GetComponent<MeshRenderer>().enabled = EnabledValue;
        }
    }

    void OnCollisionEnter(Collision input)
    {
        if (!IsCollisionEvent)
            return;

        if (input.transform.tag == "Player")
        {
            this.GetComponent<MeshRenderer>().enabled = EnabledValue;
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (!IsCollisionEvent)
            return;

        if (other.tag == "Player")
        {
            this.GetComponent<MeshRenderer>().enabled = EnabledValue;
        }

    }

    void OnDisable()
    {
        // Disabling restores the recorded state, so a re-enabled object starts from it again.
        rewind();
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    public void rewind()
    {
        this.GetComponent<MeshRenderer>().enabled = InitEnabled;
    }
}
