using UnityEngine;

public class OnLicenseViewer : MonoBehaviour 
{
	void OnClick()
	{
		// A click only logs a reminder and opens no viewer.
		Debuger.FixMe("이용약관 노출");
	}
}
