/*
 * Toggles the parent tween open and closed on alternate clicks, keeping the arrow sprite's flip in
 * step. OnClose resets the counter and plays the tween back to its start.
 */
using UnityEngine;

public class EventLeftAniButton : MonoBehaviour
{
    private UITweener tweener;
    private int touchCount = 0;

    private UISprite m_spArrow;

    public void Init()
    {
        tweener = transform.parent.GetComponent<UITweener>();
        m_spArrow = transform.Find("arrow").GetComponent<UISprite>();
    }

    void OnClick()
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_ok", 0, 1);

        // The counter's parity picks the direction: click 1 plays forward, click 2 reverses, click
        // 3 plays forward again.
        touchCount++;
        if ((touchCount % 2) == 0)
        {
            tweener.PlayReverse();
        }
        else
        {
            tweener.PlayForward();
        }
    }

    public void OnFinish()
    {
        // Uses the same parity as OnClick, so the arrow's flip matches the direction the tween
        // just finished.
        if ((touchCount % 2) == 0)
        {
            m_spArrow.flip = UIBasicSprite.Flip.Vertically;
        }
        else
        {
            m_spArrow.flip = UIBasicSprite.Flip.Horizontally;
        }

    }

    public void OnClose()
    {
        touchCount = 0;
        tweener.PlayReverse();
        m_spArrow.transform.localPosition = Vector3.zero;
        m_spArrow.flip = UIBasicSprite.Flip.Vertically;
    }
}
