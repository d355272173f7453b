/*
 * On the first Player-tagged entry, turns on PlayerMove's super jump with JumpForce. When
 * Health.OnDie is raised, it turns the jump off again and re-arms itself.
 */
using UnityEngine;

public class SuperJumpTrigger : MonoBehaviour {
    public Vector3 JumpForce;
    bool IsFirst = false;
    bool IsPassed = false;
    // Use this for initialization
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
		if(input.CompareTag("Player"))
		{
			if(IsPassed==true)
			{
				return;
			}
			input.GetComponent<PlayerMove>().aIsSuperJump = true;
			input.GetComponent<PlayerMove>().aSuperJumpForce = JumpForce;
			IsPassed = true;
		}
    }

    public void rewind()
    {
        // Only a trigger that was passed resets the player, so an unused trigger leaves the
        // player's values alone.
        if(IsPassed==false)
        {
            return;
        }
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMove>().aIsSuperJump = false;
        // Rewind writes the fixed force (0, 13, 0) rather than the value the player held before
        // entry.
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMove>().aSuperJumpForce = new Vector3(0, 13, 0);
        IsPassed = false;
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
}
