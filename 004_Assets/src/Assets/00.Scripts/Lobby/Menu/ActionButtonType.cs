/*
 * Holds an inventory type value as a public, serialized component field.
 */
using UnityEngine;

public class ActionButtonType : MonoBehaviour {

    public NobDefine.CharInven_Type m_charInvenType;
}
