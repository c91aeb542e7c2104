// Stand-in for the GUI animation asset (GUIAnimSystem and GAui): a panel moved in is shown and
// one moved out is hidden, at once and without animation.
using System.Collections.Generic;
using UnityEngine;

public class GUIAnimSystem
{
    public enum eGUIMove { Self, SelfAndChildren }

    public static readonly GUIAnimSystem Instance = new GUIAnimSystem();

    public bool m_AutoAnimation = true;
    /// <summary>The canvases whose graphic raycaster is on, so that they take clicks.</summary>
    public readonly HashSet<Canvas> ClickableCanvases = new HashSet<Canvas>();

    public void SetGraphicRaycasterEnable(Canvas canvas, bool enable)
    {
        if (enable) ClickableCanvases.Add(canvas);
        else ClickableCanvases.Remove(canvas);
    }
}

public class GAui : MonoBehaviour
{
    public void MoveIn(GUIAnimSystem.eGUIMove move)
    {
        gameObject.SetActive(true);
    }

    public void MoveOut(GUIAnimSystem.eGUIMove move)
    {
        gameObject.SetActive(false);
    }
}
