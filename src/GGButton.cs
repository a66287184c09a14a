using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A button that runs the EventDelegates in onClick when it is clicked.
/// </summary>
public class GGButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>
    /// Hooked to the button's click.
    /// </summary>
    public void OnClick()
    {
        EventDelegate.Execute(onClick);
    }
}
