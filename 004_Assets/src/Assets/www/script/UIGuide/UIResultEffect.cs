/*
 * Plays a staged result animation on a UI object and then reports completion through a callback.
 * Init must run first: it caches the child sprites, hides the wing and text, and stores the
 * callback in OnFinish. Show starts a timed chain driven by Invoke: the cross sprite shrinks into
 * place, the wing appears at 0.6 s, the two text sprites slide in at 1.1 s, and at 2.1 s the
 * object hides itself and calls OnFinish.
 */
using UnityEngine;
using System;
using System.Collections;

public class UIResultEffect : AnimationEventHandler
{
    private Transform m_transform;
    private Transform m_wing;

    private UISprite m_crossSprite;

    private UISprite m_textBack;
    private UISprite m_textSprite;

    private UISprite m_effect;

    /// <summary>
    /// Child names must match the hierarchy exactly; if Find returns null for one of them, the
    /// following GetComponent or SetActive call throws.
    /// </summary>
    public void Init(Action finish)
    {
        m_transform = transform;

        m_wing       = m_transform.Find("winwing");

        m_crossSprite = m_transform.Find("Cross").GetComponent<UISprite>();

        m_textBack = m_transform.Find("Back").GetComponent<UISprite>();
        m_textSprite = m_transform.Find("Stage").GetComponent<UISprite>();
        
        m_effect = m_transform.Find("Effect").GetComponent<UISprite>();
        
        m_wing.gameObject.SetActive(false);

        m_textBack.gameObject.SetActive(false);
        m_textSprite.gameObject.SetActive(false);

        m_effect.gameObject.SetActive(false);

        this.OnFinish = finish;
    }

    public void SetActive(bool b)
    {
        m_transform.gameObject.SetActive(b);
    }

	/// <summary>
	/// Each later step is scheduled by method name through Invoke, so renaming OnEndImageEffect,
	/// OnEndWingEffect or OnEndTextEffect breaks the chain.
	/// </summary>
	public void Show() {
        Singleton<SoundManager>.Instance.PlayUISound("ui_wing", 0f, 1f);

        // Starts the cross at five times its size, so the 0.3 s easeInExpo tween brings it down to
        // normal scale.
        m_crossSprite.transform.localScale = new Vector3(5f, 5f, 5f);

        Hashtable args = new Hashtable();
        args.Add("scale", Vector3.one);
        args.Add("islocal", true);
        args.Add("time", 0.3f);
        args.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.ScaleTo(m_crossSprite.gameObject, args);

		Invoke("OnEndImageEffect", 0.6f);
	}

    private void OnEndImageEffect()
    {
        m_wing.gameObject.SetActive(true);

        Invoke("OnEndWingEffect", 0.5f);	
    }

    private void OnEndWingEffect()
    {
        StartEffect();
        
        m_textBack.gameObject.SetActive(true);
        m_textSprite.gameObject.SetActive(true);

        // The text pieces start 850 units off to either side, and both tween to the same local
        // point so they meet in the middle.
        m_textBack.transform.localPosition = new Vector3( -850f, -73f, 0f);
        m_textSprite.transform.localPosition = new Vector3( 850f, -73f, 0f);

        Hashtable args = new Hashtable();
        
        args.Add("position", new Vector3(0f, -72f, 0f));
        args.Add("islocal", true);
        args.Add("time", 0.5f);
        args.Add("easetype", iTween.EaseType.easeOutBack);
        
        iTween.MoveTo(m_textBack.gameObject, args);

        Hashtable args2 = new Hashtable();

        args2.Add("position", new Vector3(0f, -72f, 0f));
        args2.Add("islocal", true);
        args2.Add("time", 0.5f);
        args2.Add("easetype", iTween.EaseType.easeOutBack);

        iTween.MoveTo(m_textSprite.gameObject, args2);

        Invoke("OnEndTextEffect", 1.0f);	
    }

    private void StartEffect()
    {
    }

    /// <summary>
    /// Hides the whole object before calling OnFinish, which runs only if a callback was set.
    /// </summary>
    private void OnEndTextEffect()
    {
        m_transform.gameObject.SetActive(false);

        if (OnFinish != null)
            OnFinish();
    }

    /// <summary>
    /// Dropping the callback keeps a destroyed effect from holding a reference to it.
    /// </summary>
    private void OnDestroy()
    {
        OnFinish = null;
    }
}
