/*
 * Increments the player's PlayerMove.Section once, on the first Player-tagged entry. When
 * Health.OnDie is raised and the trigger had been passed, it resets Section to 0 and re-arms
 * itself.
 */
using UnityEngine;

public class PlusSectionCount : MonoBehaviour {

	bool IsPassed;
	bool IsFirst=false;

	private void OnEnable()
	{
		if(IsFirst ==false)
		{
		Health.OnDie += rewind;
		}
		IsFirst = true;
	}

	void OnDestroy()
	{
		Health.OnDie-=rewind;
	}

	void OnTriggerEnter(Collider input)
    {
		if (input.transform.tag == "Player")
		{
			if (IsPassed == true)
			{
				return;
			}
			input.GetComponent<PlayerMove>().Section++;
			IsPassed = true;
		}
    }

	public void rewind()
	{
		if (IsPassed == false)
		{
			return;
		}
		GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMove>().Section = 0;
		IsPassed = false;
	}
}
