/*
 * Fires the Target animator's Start trigger when a Player-tagged object enters or hits this
 * object, and its Init trigger whenever Health.OnDie is raised.
 */
using UnityEngine;

public class AnimationTrigger : MonoBehaviour {

    public Animator Target;
    bool IsFirst = false;
    void Start () {
		
	}

    /// <summary>
    /// IsFirst limits the subscription to the first enable, so re-enabling does not add rewind
    /// twice; OnDestroy removes it.
    /// </summary>
    private void OnEnable()
    {
        if(IsFirst==false)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    void OnTriggerEnter(Collider input)
    {
        if (input.CompareTag("Player") == true)
        {
            Target.SetTrigger("Start");
        }
    }
    private void OnCollisionEnter(Collision input)
    {
        if (input.gameObject.CompareTag("Player") == true)
        {
            Target.SetTrigger("Start");
        }
    }

    public void rewind()
    {
        if(Target == null)
        {
            return;
        }
        Target.SetTrigger("Init");
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
}
