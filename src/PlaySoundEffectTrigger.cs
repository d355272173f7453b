/*
 * Plays or stops every named sound in SoundEffectNames through AudioController: it plays them when
 * IsPlaySound is set and stops them otherwise. The same action runs on trigger entry, on collision
 * entry, and when playSound is called from outside. Contact counts only for CollObject when it is
 * assigned, or for any Player-tagged object when it is null. When Health.OnDie is raised, all
 * listed sounds are stopped regardless of IsPlaySound.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlaySoundEffectTrigger : MonoBehaviour
{
	public GameObject CollObject;
	/// <summary>
	/// An empty list makes every path do nothing.
	/// </summary>
	public List<string> SoundEffectNames = new List<string>();
	/// <summary>
	/// True plays the listed sounds on a match; false stops them instead.
	/// </summary>
	public bool IsPlaySound;
	bool IsFirst;

	private void OnEnable()
	{
		if (IsFirst == false)
		{
			Health.OnDie += rewind;
		}
		IsFirst = true;
	}

	void OnTriggerEnter(Collider other)
	{
		if (CollObject == null)
		{
			if (other.gameObject.CompareTag("Player") == true)
			{
				if (IsPlaySound == true)
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Play(SoundEffectNames[i]);
					}
				}
				else
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Stop(SoundEffectNames[i]);
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			// CollObject.gameObject is CollObject itself, so this is a direct identity check.
			if (other.gameObject == CollObject.gameObject)
			{
				if (IsPlaySound == true)
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Play(SoundEffectNames[i]);
					}
				}
				else
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Stop(SoundEffectNames[i]);
					}
				}
			}
			else
			{
				return;
			}
		}
	}

	void OnCollisionEnter(Collision collision)
	{
		if (CollObject != null)
		{
			if (collision.gameObject ==CollObject.gameObject)
			{
				if (IsPlaySound == true)
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Play(SoundEffectNames[i]);
					}
				}
				else
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Stop(SoundEffectNames[i]);
					}
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			if (collision.gameObject.CompareTag("Player") == true)
			{
				if (IsPlaySound == true)
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Play(SoundEffectNames[i]);
					}
				}
				else
				{
					for (int i = 0; i < SoundEffectNames.Count; i++)
					{
						AudioController.Stop(SoundEffectNames[i]);
					}
				}
			}
			else
			{
				return;
			}
		}
	}

    /// <summary>
    /// Runs the same play-or-stop action with no contact check.
    /// </summary>
    public void playSound()
    {
        if (IsPlaySound == true)
        {
            for (int i = 0; i < SoundEffectNames.Count; i++)
            {
                AudioController.Play(SoundEffectNames[i]);
            }
        }
        else
        {
            for (int i = 0; i < SoundEffectNames.Count; i++)
            {
                AudioController.Stop(SoundEffectNames[i]);
            }

        }
    }

    /// <summary>
    /// Stops every listed name whatever IsPlaySound holds.
    /// </summary>
    private void rewind()
	{
		for (int i = 0; i < SoundEffectNames.Count; i++)
		{
			AudioController.Stop(SoundEffectNames[i]);
		}
	}

	private void OnDestroy()
	{
		Health.OnDie -= rewind;
	}
}
