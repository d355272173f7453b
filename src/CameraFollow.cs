using UnityEngine;

/// <summary>
/// Keeps the camera at its start offset from the player while enabled.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public Transform Target;
    Vector3 Offset;

    void Start()
    {
        Offset = transform.position - Target.position;
    }

    void LateUpdate()
    {
        transform.position = Target.position + Offset;
    }
}
