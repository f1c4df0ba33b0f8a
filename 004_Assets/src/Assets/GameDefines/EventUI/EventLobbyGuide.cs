/*
 * Declares an empty lobby window whose UiInit and Show only call WindowBase.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventLobbyGuide : WindowBase
{
    public EventLobbyGuide()
    {
        
    }
    #region UIManagerCallback

    public override void UiInit()
    {
        base.UiInit();
    }

    public override void Show()
    {
        base.Show();
    }
    #endregion
}
