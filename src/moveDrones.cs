/*
 * Drives this object through an endless DOTween cycle. It moves to FirstMove, rotates to
 * FirstRotate, moves to SecMove, then rotates to SecRotate, all in local space, with a pause after
 * each step. Start saves the starting local pose and launches the loop. Disabling stops the
 * coroutine, and each later enable snaps back to the saved pose and restarts it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class moveDrones : MonoBehaviour
{
    public Vector3 FirstMove;
    public Vector3 FirstRotate;
    public Vector3 SecMove;
    public Vector3 SecRotate;
    public float MoveDuration;
    public float RotateDuration;
    Vector3 OriginPos;
    Quaternion OriginRot;
    /// <summary>
    /// Stays false until Start, which keeps the first OnEnable from restoring an unsaved pose.
    /// </summary>
    bool IsOriginSaved = false;
    // Start is called before the first frame update
    void Start()
    {
        // Start runs after the first OnEnable, which leaves the pose and the first coroutine to
        // this.
        OriginPos = transform.localPosition;
        OriginRot = transform.localRotation;
        IsOriginSaved = true;
        startMovingDrones();
    }

    public void startMovingDrones()
    {
        StartCoroutine("dronesMoving");
    }

    void OnEnable()
    {
        if (!IsOriginSaved)
            return;
        transform.localPosition = OriginPos;
        transform.localRotation = OriginRot;
        // Starts a fresh loop from the saved pose, because OnDisable stopped the earlier one.
        startMovingDrones();
    }

    void OnDisable()
    {
        // Only the coroutine is stopped here. A move or rotate tween already begun is not killed
        // by this call.
        StopCoroutine("dronesMoving");
    }

    IEnumerator dronesMoving()
    {
        while(true)
        {
            transform.DOLocalMove(FirstMove, MoveDuration);
            // The wait exceeds the tween length, so each step finishes before the next begins.
            // Example: with MoveDuration 2 and RotateDuration 1, one cycle takes 2.5 + 1.2 + 2.5 +
            // 1.2 = 7.4 seconds.
            yield return new WaitForSeconds(MoveDuration + 0.5f);
            transform.DOLocalRotate(FirstRotate, RotateDuration);
            yield return new WaitForSeconds(RotateDuration + 0.2f);
            transform.DOLocalMove(SecMove, MoveDuration);
            yield return new WaitForSeconds(MoveDuration + 0.5f);
            transform.DOLocalRotate(SecRotate, RotateDuration);
            yield return new WaitForSeconds(RotateDuration + 0.2f);
        }
    }
}
