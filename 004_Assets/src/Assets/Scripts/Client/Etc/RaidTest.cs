/*
 * Declares an empty behaviour with no fields or methods.
 */
using UnityEngine;
using NobDefine;

public class RaidTest : MonoBehaviour {


}
