/*
 * Attaches one public integer, linkedIndex, to a GameObject.
 */
using UnityEngine;

public class ValueComponent : MonoBehaviour
{
	public int linkedIndex;
}
