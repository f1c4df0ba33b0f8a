/*
 * Declares an empty lobby window; UiInit and Show only run the WindowBase behaviour.
 */
using UnityEngine;
using NobTableData;

public class EventLobbyCollection : WindowBase
{
    public EventLobbyCollection()
    {
        
    }
    #region use LobyUIManager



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
