using UnityEngine;

/// <summary>
/// Sits on the level intro object; the typewriters then chain from the first one.
/// </summary>
public class Info : MonoBehaviour
{
    public Typewriter FirstTypewriter;

    public void newsd()
    {
        FirstTypewriter.StartTyping();
    }
}
