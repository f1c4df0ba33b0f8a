/*
 * Pops its object in by scale. Awake and disabling collapse it to zero scale and deactivate it,
 * and enabling starts a delayed TweenScale to full size.
 */
using UnityEngine;

public class UIScaleAnimation : MonoBehaviour
{
    private float duration = 0.2f;

    private float startDelay = 0.2f;

	private Vector3 scaleTo = new Vector3(1, 1, 1);

	/// <summary>
	/// Keyframes go 0 at the start, 1.2 at 70% of the time and 1 at the end, so the object
	/// overshoots to 120% before settling.
	/// </summary>
	private AnimationCurve animationCurve = new AnimationCurve (new Keyframe (0f, 0f, 0f, 1f), new Keyframe (0.7f, 1.2f, 1f, 1f), new Keyframe (1f, 1f, 1f, 0f));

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
    }

    void init()
    {
		TweenScale tp = TweenScale.Begin(gameObject, duration, scaleTo);
        tp.duration = duration* Global.global_duration;
        tp.delay = startDelay;
		tp.animationCurve = animationCurve;
    }

    public void close()
    {
        setDisable();
    }
    
    void setDisable()
    {
        gameObject.transform.localScale = new Vector3(0,0,0);
        gameObject.SetActive(false);
    }
}
