/*
 * Copies Canjump into the entering player's PlayerMove.aCanJump, and when Health.OnDie is raised
 * sets aCanJump back to true on the object named Player.
 */
using UnityEngine;

public class CanJumpTrigger : MonoBehaviour {
	bool IsFirst = false;
	public bool Canjump;
	void Start () {
		
	}

	private void OnEnable()
	{
		if(IsFirst==false)
		{
			Health.OnDie += rewind;
		}
		IsFirst = true;
	}

	private void OnDestroy()
	{
		Health.OnDie -= rewind;
	}
	void OnTriggerEnter(Collider input)
    {
		if (input.transform.tag == "Player")
        {
			input.GetComponent<PlayerMove>().aCanJump = Canjump;
        }
    }

	public void rewind()
	{
		GameObject.Find("Player").GetComponent<PlayerMove>().aCanJump = true;
	}
}
