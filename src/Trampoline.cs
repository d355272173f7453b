/*
 * Bounces the first object to touch it, then stays spent until Health.OnDie clears IsPassed. A
 * Player-tagged object gets the bounce vector as a velocity change in its local frame, after its
 * velocity is zeroed if IsPreexistenceSpeedZero is set. An NPC-tagged object gets the same vector
 * as a world-space impulse.
 */
using UnityEngine;

public class Trampoline : MonoBehaviour
{
    public float bounceHeightX;
    public float bounceHeightY;
    public float bounceHeightZ;
    public bool IsPreexistenceSpeedZero = false;
    bool IsPassed = false;
    bool IsFirst = false;
    private void OnEnable()
    {
        if(IsFirst==false)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
    void OnCollisionEnter(Collision collision)
    {
        if(IsPassed == true)
        {
            return;
        }
        // IsPassed is set before the tag checks, so contact from an object with any tag uses up
        // the bounce.
        IsPassed = true;
        if (collision.gameObject.tag == "Player")
        {
            // A component of -111 is replaced by the player's current velocity on that axis, and
            // the field keeps it, so later bounces reuse that captured value.
            if (bounceHeightX == -111)
            {
                bounceHeightX = collision.gameObject.GetComponent<Rigidbody>().velocity.x;
            }
            if (bounceHeightY == -111)
            {
                bounceHeightY = collision.gameObject.GetComponent<Rigidbody>().velocity.y;
            }
            if (bounceHeightZ == -111)
            {
                bounceHeightZ = collision.gameObject.GetComponent<Rigidbody>().velocity.z;
            }
            if (IsPreexistenceSpeedZero == true)
            {
                collision.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            }
            collision.gameObject.GetComponent<Rigidbody>().AddRelativeForce(new Vector3(bounceHeightX, bounceHeightY, bounceHeightZ), ForceMode.VelocityChange);
        }
            if (collision.gameObject.tag =="NPC")
            {
                collision.gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(
                    bounceHeightX, bounceHeightY, bounceHeightZ), ForceMode.Impulse);
            }
        
    }
    public void rewind()
    {
        IsPassed = false;
    }
}
