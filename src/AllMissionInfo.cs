using UnityEngine;

/// <summary>
/// Mission data filled in the inspector. Every array is read at MissionNo - 1.
/// </summary>
public class AllMissionInfo : MonoBehaviour
{
    public string[] MissionName;
    public string[] MissionTask;
    public string[] MissionDate;
    public string[] MissionLocation;
    public int[] TotalKillInMission;
}
