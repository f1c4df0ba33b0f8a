/*
 * Declares an empty lobby window; UiInit and Show add nothing beyond WindowBase.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventLobbyFriend : WindowBase
{
    public EventLobbyFriend()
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
