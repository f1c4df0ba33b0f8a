/*
 * Holds one deck position value on its GameObject and has no behavior of its own.
 */
using UnityEngine;

public class SetDeckPosition : MonoBehaviour
{
    public NobDefine.DECK_POS m_deckPosition;
}
