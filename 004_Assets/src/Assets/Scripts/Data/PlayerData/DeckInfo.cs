/*
 * Plain data holder mapping deck positions to ints, plus one leader int.
 */
using System.Collections.Generic;

using NobDefine;

public class DeckInfo
{
	public Dictionary<DECK_POS, int> CharacterList;

	public int DeckLeader;
}
