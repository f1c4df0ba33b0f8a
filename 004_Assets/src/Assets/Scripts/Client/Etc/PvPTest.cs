/*
 * Declares a play and win count holder and an empty behaviour.
 */
using UnityEngine;

public class PvPTestInfo {
	public int playCount = 0;
	public int winCount = 0;
}
public class PvPTest : MonoBehaviour {


}
