/*
 * Holds one UI type value on its GameObject and has no behavior of its own.
 */
using UnityEngine;

public class SetUIType : MonoBehaviour
{
	public NobDefine.UI_Type type;

}
