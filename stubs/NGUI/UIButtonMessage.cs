// Stands in for NGUI (UIButtonMessage): when clicked, sends a named message to a target object.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	/// <summary>
	/// Only clicks send here; NGUI picks the event by its trigger field.
	/// </summary>
	void OnClick()
	{
		if (enabled == false || string.IsNullOrEmpty(functionName))
			return;
		GameObject receiver = target != null ? target : gameObject;
		receiver.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
