/*
 * On its first enable, the component records its transform's parent, local position and rotation
 * and subscribes rewind to Health.OnDie. Each death event then rewinds its DOTween animation, puts
 * the saved pose back and resets its Rigidbody.
 */
using DG.Tweening;
using UnityEngine;

public class ParentRewind : MonoBehaviour
{
    Vector3 InitTransform;
    Quaternion InitRotation;
    public bool InitKinematic;
    Transform InitParent;
    bool IsFirst = false;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    private void OnEnable()
    {
        // IsFirst stops a re-enable from subscribing rewind a second time or overwriting the saved
        // pose.
        if (IsFirst == false)
        {
            Health.OnDie += rewind;
            InitParent = transform.parent;
            InitTransform = transform.localPosition;
            InitRotation = transform.localRotation;
            if (GetComponent<Rigidbody>() != null)
            {
                GetComponent<Rigidbody>().isKinematic = InitKinematic;
            }
            IsFirst = true;
        }
    }
    private void OnDestroy()
    {
        // Unsubscribing here stops the static event from calling rewind on a destroyed object.
        Health.OnDie -= rewind;
    }
    public void rewind()
    {
        GetComponent<DOTweenAnimation>().DORewind();
        // The parent is restored first because local position and rotation are relative to it.
        transform.parent = InitParent;
        transform.localPosition = InitTransform;
        transform.localRotation = InitRotation;
        if (GetComponent<Rigidbody>() != null)
        {
            // Clearing the velocity stops the object from drifting after it is placed back.
            GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<Rigidbody>().isKinematic = InitKinematic;
        }


    }
}
