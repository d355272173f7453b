/*
 * Keeps TargetParticle active and playing until a matching object enters, then stops and hides it;
 * Health.OnDie turns it back on. The matching object is ColObject when one is assigned, otherwise
 * any Player-tagged collider.
 */
using UnityEngine;

public class StopParticleTrigger : MonoBehaviour {

    public GameObject ColObject;
    public ParticleSystem TargetParticle;
    bool IsFirst = false;
    private void OnEnable()
    {
        if(IsFirst==false)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
        // Playback restarts on every enable, not only the first, and Start repeats it once, so
        // re-enabling this object turns the particle back on.
        TargetParticle.gameObject.SetActive(true);
        TargetParticle.Play();
    }

    private void Start()
    {
        TargetParticle.gameObject.SetActive(true);
        TargetParticle.Play();
    }

    void OnTriggerEnter(Collider other)
    {
        if(ColObject != null)
        {
            if(other.gameObject==ColObject)
            {
                TargetParticle.Stop();
                TargetParticle.gameObject.SetActive(false);
            }
            else
            {
                return;
            }
        }
        else
        {
            if (other.gameObject.CompareTag("Player") == true)
            {
                TargetParticle.Stop();
                TargetParticle.gameObject.SetActive(false);
            }
            else
            {
                return;
            }
        }
    }

    public void rewind()
    {
        TargetParticle.gameObject.SetActive(true);
        TargetParticle.Play();
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
}
