/*
 * Carries only the MissionInfomation array filled in on the component.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour
{
    public MissionInfomation[] MissionList;
}
