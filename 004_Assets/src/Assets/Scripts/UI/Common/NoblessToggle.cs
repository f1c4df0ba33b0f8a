/*
 * Lets callers fire UIToggle's click, playing the tap sound first unless playSound is false.
 */
using UnityEngine;

public class NoblessToggle : UIToggle
{
    public void NobOnClick(bool playSound = true)
    {
        if (playSound == true)
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");

		OnClick();
	}
}
