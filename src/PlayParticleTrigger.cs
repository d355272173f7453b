/*
 * Activates and plays TargetParticle when a matching object enters, and stops and hides it when
 * Health.OnDie is raised. With IsPlayerFallingEffect set, only Player-tagged objects match, and
 * the particle is first moved to one unit above them. Otherwise ColObject matches, or any
 * Player-tagged object when ColObject is null, and the particle plays where it is.
 */
using UnityEngine;

public class PlayParticleTrigger : MonoBehaviour {

    public GameObject ColObject;
    public ParticleSystem TargetParticle;
    bool IsFirst = false;
    public bool IsPlayerFallingEffect = false;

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
        if (IsPlayerFallingEffect == true)
        {
            if (input.gameObject.CompareTag("Player") == true)
            {
                // Keeps the player's x and z and adds 1 to y, so a player at (4, 2, 9) puts the
                // particle at (4, 3, 9).
                TargetParticle.gameObject.transform.position =
                    new Vector3(input.gameObject.transform.position.x,
                    input.gameObject.transform.position.y+1,
                    input.gameObject.transform.position.z);
                TargetParticle.gameObject.SetActive(true);
                TargetParticle.Play();
            }
            else
            {
                return;
            }
        }
        else
        {
            if (ColObject == null)
            {
                if (input.gameObject.CompareTag("Player") == true)
                {
                    TargetParticle.gameObject.SetActive(true);
                    TargetParticle.Play();
                }
            }
            else
            {
                if (input.gameObject == ColObject)
                {
                    TargetParticle.gameObject.SetActive(true);
                    TargetParticle.Play();
                }
            }
        }
    }

    public void rewind()
    {
        TargetParticle.Stop();
        TargetParticle.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
}
