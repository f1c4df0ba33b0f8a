/*
 * Calls the OnFinish callback that subclasses set when an animation event fires, logs when none is
 * set, and clears it on destroy.
 */
using UnityEngine;

public class AnimationEventHandler : MonoBehaviour
{
    protected System.Action OnFinish;

    public void OnFinishAni()
    {
        if (OnFinish == null)
        {
            Debuger.Log("OnFinish is null", this);
        }
        else
        {
            OnFinish();
        }
    }

    void OnDestroy()
    {
        OnFinish = null;
    }
}
