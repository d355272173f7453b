/*
 * Sets the camera found by the name Main Camera to ChangeColor when an object named Player enters,
 * and back to InitColor whenever Health.OnDie is raised.
 */
using UnityEngine;

public class CamearaColorTrigger : MonoBehaviour {
    bool IsFirst = false;
    public Color InitColor;
    public Color ChangeColor;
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

    void OnTriggerEnter(Collider input)
    {
        // The match is on the object's name, not its tag.
        if(input.name =="Player")
        {
        GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = ChangeColor;
        }
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
    void rewind()
    {
        GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = InitColor;
    }
}
