/*
 * Declares an empty MonoBehaviour with only a parameterless constructor.
 */
using UnityEngine;
using NobTableData;

public class EventLobbyItem : MonoBehaviour
{
    public EventLobbyItem()
    {
        
    }
}
