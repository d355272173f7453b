/*
 * Activates and plays every particle system in TargetParticleList when the matching object enters,
 * and shakes MainCamera with DOTween if it is assigned. When Health.OnDie is raised, it stops and
 * hides them all. The matching object is ColObject when one is assigned, otherwise any
 * Player-tagged collider. The OnDie subscription is made on the first enable and removed on
 * destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class PlayParticleListTrigger : MonoBehaviour {

    public GameObject ColObject;
    public List<ParticleSystem> TargetParticleList;
    public GameObject MainCamera;
    bool IsFirst;

    private void OnEnable()
    {
        if(IsFirst == false)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    void OnTriggerEnter(Collider input)
    {
        // A null ColObject switches matching from that exact object to the Player tag.
        if (ColObject == null)
        {
            if (input.CompareTag("Player") == true && TargetParticleList.Count > 0)
            {
                for (int i = 0; i < TargetParticleList.Count; i++)
                {
                    TargetParticleList[i].gameObject.SetActive(true);
                    TargetParticleList[i].Play();
                    // The shake is requested inside the loop, so it is started once per list
                    // entry; with three particles it is called three times.
                    if (MainCamera != null)
                    {
                        MainCamera.GetComponent<Camera>().DOShakeRotation(1.0f, new Vector3(3, 5, 0), 10, 90, false);
                    }
                }
            }
        }
        else
        {
            if (input.gameObject == ColObject && TargetParticleList.Count > 0)
            {
                for (int i = 0; i < TargetParticleList.Count; i++)
                {
                    TargetParticleList[i].gameObject.SetActive(true);
                    TargetParticleList[i].Play();
                    if (MainCamera != null)
                    {
                        MainCamera.GetComponent<Camera>().DOShakeRotation(1.0f, new Vector3(3, 5, 0), 10, 90, false);
                    }
                }
            }
        }
    }


    public void rewind()
    {
        if(TargetParticleList.Count > 0)
        {
            for (int i = 0; i < TargetParticleList.Count; i++)
            {
                TargetParticleList[i].Stop();
                TargetParticleList[i].gameObject.SetActive(false);
            }
        }
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

}
