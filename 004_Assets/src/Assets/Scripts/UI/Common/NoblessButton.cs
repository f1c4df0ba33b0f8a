/*
 * Runs an NGUI button that reports by Unity SendMessage. A tap plays a UI sound and sends
 * functionName to target. Holding for pressEventTime sends pressFunctionName, and letting go sends
 * releaseFunctionName. Init caches the child labels, the sprites and the starting scale once, and
 * setState and SetLabel call it lazily so they also work before Start. OnPress runs a repeating
 * CountDown while an iTween punch scales the button, and Send undoes that punch before it
 * notifies. isEnabled switches whichever collider exists, or the component itself, and greys out
 * the visuals.
 */
using UnityEngine;

public class NoblessButton : MonoBehaviour
{
    private Color[] NormalColor;
    UILabel[]       labels;
    UISprite[]      sprites;

    public GameObject target;
    public string functionName;
    /// <summary>
    /// Seconds the button must be held before pressFunctionName is sent; CountDown takes 0.1 off
    /// per tick, so 1 gives about ten ticks.
    /// </summary>
    public float pressEventTime = 1f;
    public string soundFileName = "ui_ok";

    bool mStarted = false;
    private float m_pressTime;
    public string pressFunctionName;
    public string releaseFunctionName;
    private bool m_isColorChange = true;
    private bool m_isScaleChange = true;
    /// <summary>
    /// Set by CountDown when a hold fires; OnClick sends nothing while it is true, and OnPress
    /// clears it on every press and release.
    /// </summary>
    private bool m_isPressSend = false;

    public bool IsColorChange
    {
        get
        {
            return m_isColorChange;
        }
        set
        {
            m_isColorChange = value;
        }
    }
    public bool IsScaleChange
    {
        get
        {
            return m_isScaleChange;
        }

        set
        {
            m_isScaleChange = value;
        }
    }

    void Start()
    {
        Init();
    }
    public bool isEnabled
    {
        // A disabled component reports false and repaints greyed; otherwise the answer is whether
        // an enabled 3D Collider, or failing that an enabled Collider2D, is attached.
        get
        {
            if (!enabled)
            {
                setState(enabled);
                return false;
            }
            Collider c = gameObject.GetComponent<Collider>();
            if (c != null && c.enabled)
            {
                return true;
            }
            Collider2D coll = GetComponent<Collider2D>();
            return coll != null && coll.enabled;
        }
        set
        {
            // Acts only on a change; a 3D collider wins over a 2D one, and with neither the
            // component's own enabled flag is switched.
            if (isEnabled != value)
            {
                Collider c = gameObject.GetComponent<Collider>();
                if (c != null)
                {
                    c.enabled = value;
                    setState(c.enabled);
                }
                else
                {
                    Collider2D coll = GetComponent<Collider2D>();
                    if (coll != null)
                    {
                        coll.enabled = value;
                    }
                    else
                    {
                        enabled = value;
                        setState(enabled);
                    }
                }
            }
        }
    }

    public void setState(bool enabled)
    {
        if (!mStarted)
        {
            Init();
        }
        // Enabled shows sprites and labels white; disabled dims sprites to 30% grey and turns
        // labels black.
        if (IsColorChange)
        {
            foreach (UISprite sprite in sprites)
            {
                sprite.color = (enabled) ? Color.white : new Color(0.3f, 0.3f, 0.3f, 1.0f);
            }
            foreach (UILabel label in labels)
            {
                label.color = (enabled) ? Color.white : Color.black;
            }
        }
    }
    public void Init()
    {
        // mStarted makes Init run once, so later calls keep the first scale and component lists.
        if (mStarted)
        {
            return;
        }
        mStarted = true;
        defalutScale = transform.localScale;
        labels = gameObject.GetComponentsInChildren<UILabel>();
        NormalColor = new Color[labels.Length];
        for (int i = 0; i < labels.Length; ++i)
        {
            NormalColor[i] = labels[i].color;
        }
        sprites = gameObject.GetComponentsInChildren<UISprite>();
        SpriteColor = new Color[sprites.Length];
        for (int i = 0; i < sprites.Length; ++i)
        {
            SpriteColor[i] = sprites[i].color;
        }
    }

    void OnPress(bool isPressed)
    {
        if (enabled == false)
        {
            return;
        }
        m_isPressSend = false;
        if (isPressed)
        {
            m_pressTime = pressEventTime;
            // Repeats every 0.1 seconds starting at once until the countdown fires or the button
            // is released.
            InvokeRepeating("CountDown", 0, 0.1f);
        }
        else
        {
            // CancelInvoke with no name stops every pending invoke on this behaviour, including
            // CountDown.
            CancelInvoke();
            ReleaseSend();
        }

        if(IsScaleChange)
            iTween.PunchScale(gameObject, new Vector3(0.1f, 0.3f, 0.3f), 0.4f);
    }

    private void CountDown()
    {
        m_pressTime -= 0.1f;
        if (m_pressTime <= 0)
        {
            m_isPressSend = true;
            CancelInvoke();
            PressSend();
        }
    }
    private Color[] SpriteColor;
    private Vector3 defalutScale;
    public void Click() // 키보드 딜리게이트에 넣어주기 위해서 선언
    {
        OnClick();
    }

    private void OnClick()
    {
        if (m_isPressSend == false)
        {
            if (string.IsNullOrEmpty(soundFileName) == false)
            {
                Singleton<SoundManager>.Instance.PlayUISound(soundFileName);
            }
            Send();
        }
    }
    private void Send()
    {
        if (string.IsNullOrEmpty (functionName))
        {
            return;
        }

        if(target == null)
        {
            target = gameObject;
        }

        // Destroying the running iTween components stops the punch tween, and the scale captured
        // by Init is put back before the message goes out.
        iTween[] tween = gameObject.GetComponents<iTween>();
        for (int i = 0; i< tween.Length; ++i)
        {
            Destroy(tween[i]);
        }
        gameObject.transform.localScale = defalutScale;

        // Notify the target
        target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }

    private void PressSend()
    {
        if (string.IsNullOrEmpty(pressFunctionName))
        {
            return;
        }

        if (target == null)
        {
            target = gameObject;
        }

        // Notify the target
        target.SendMessage(pressFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
    private void ReleaseSend()
    {
        if (string.IsNullOrEmpty(releaseFunctionName))
        {
            return;
        }

        if (target == null)
        {
            target = gameObject;
        }

        // Notify the target
        target.SendMessage(releaseFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Replaces all four routing values; the empty defaults turn the hold and release messages off,
    /// since their senders return on an empty name.
    /// </summary>
    public void setMethod(GameObject go, string str_functionName, string press_functionName = "", string release_functionName= "" )
    {
        target = go;
        functionName = str_functionName;
        pressFunctionName = press_functionName;
        releaseFunctionName = release_functionName;
    }

    public void SetLabelKey(string strKey)
    {
        strKey = LanguageManager.GetText(strKey);
        SetLabel(strKey);
    }

    public void SetLabel(string str)
    {
        // Init first so the label list exists even when called before Start; every cached label
        // gets the same text.
        Init();
        foreach(var v in labels)
        {
            v.text = str;
        }
    }
}
