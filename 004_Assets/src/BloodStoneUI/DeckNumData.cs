/*
 * Tags a GameObject with a deck number held in a serialized public field.
 */
using UnityEngine;

public class DeckNumData : MonoBehaviour {
	public NobDefine.DECK_NUM m_deckNum;
}
