/*
 * At Start, moves this object under the object found by ParentName and keeps the same
 * localPosition numbers, now measured from the new parent.
 */
using UnityEngine;

public class SetParentOnStart : MonoBehaviour
{

    public string ParentName;

    void Start()
    {
        Vector3 temp = gameObject.transform.localPosition;
        gameObject.transform.SetParent(GameObject.Find(ParentName).transform);
        gameObject.transform.localPosition = temp;


    }

    void Update()
    {

    }
}
