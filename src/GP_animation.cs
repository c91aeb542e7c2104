/*
 * Fills and shows the two task panels: the target task takes its text from PlayerPref.MissionTask,
 * and the extra task takes whatever text the caller passes in.
 */
using UnityEngine;
using UnityEngine.UI;

public class GP_animation : MonoBehaviour
{
    public GAui TargetTask;
    public Text TxtTargetTask;
    public GAui ExtraTask;
    public Text TxtExtraTask;

    public void TargetTaskTextShow()
    {
        TxtTargetTask.text = PlayerPref.MissionTask;
        TargetTask.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }

    public void ExtraTaskCompleteShow(string task)
    {
        TxtExtraTask.text = task;
        ExtraTask.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
    }
}
