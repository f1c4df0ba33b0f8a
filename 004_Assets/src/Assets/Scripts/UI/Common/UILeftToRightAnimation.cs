/*
 * Slides its object in from one default screen width to the left. Awake parks it there hidden,
 * enabling starts a delayed ease-in-out TweenPosition, and disabling moves it back and deactivates
 * it.
 */
using UnityEngine;

public class UILeftToRightAnimation : MonoBehaviour
{
    private float duration = 0.2f;
    private float startDelay = 0.2f;
    private Vector3 positionFrom = new Vector3(-NobDefine.Constant.DEFAULT_SCREEN_WIDTH, 0,0);

    void Awake()
    {
        setDisable();
    }

    void OnEnable()
    {
        open();
    }

    void OnDisable()
    {
        close();
    }
    
    public void open()
    {
        init();
        gameObject.SetActive(true);
    }

    void init()
    {
        // Duration is re-set to 0.2 times Global.global_duration, e.g. 0.2 s at 1 or 0.4 s at 2,
        // after a 0.2 s delay.
        TweenPosition tp = TweenPosition.Begin(gameObject, duration, positionFrom, transform.position );
        tp.duration = duration* Global.global_duration;
        tp.delay = startDelay;
        tp.method = UITweener.Method.EaseInOut;
    }

    public void close()
    {
        setDisable();
    }
    
    void setDisable()
    {
        gameObject.transform.localPosition = positionFrom;
        gameObject.SetActive(false);
    }
}
