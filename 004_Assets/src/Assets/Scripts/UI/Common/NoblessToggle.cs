using UnityEngine;

public class NoblessToggle : UIToggle
{
    public void NobOnClick(bool playSound)
    {
        if (playSound == true)
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");

		OnClick();
	}
}
