/*
 * On collision with an object tagged Player, logs a message and calls enterClif on the static
 * PlayerMove.Ins instance.
 */
using UnityEngine;
using DG.Tweening;

public class ClifPoint : MonoBehaviour
{
    public Vector3 InputPower;



    private void Start()
    {
        
        
    }


   



    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("POWERRRRR!!");
            PlayerMove.Ins.enterClif();
         
        }
    }
    

}
