/*
 * Plays a scripted sequence of dialogue entries in a UI window that is built on first use. Talk
 * entries show two character portraits and a typewriter bubble. Comic-panel entries (toon images,
 * speech bubbles, sound-effect text) take widgets from fixed pools of pre-made children. A
 * StartDialogue overload fills a queue, dequeues the first entry and calls ShowDialogue, which
 * dispatches by entry type; clicks via OnNext, a timed Invoke or the reset coroutine then advance
 * through the queue, and EndDialogue hides the window and runs the end callback. All show methods
 * share m_curDepth, so each new widget draws above earlier ones until ResetToonObjects sets it
 * back to 1, and m_isLock holds off non-talk clicks during transitions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps one window and one set of playback fields, so a new StartDialogue call replaces the queue,
/// current entry and callback of whatever was playing.
/// </summary>
public class DialogueManager : Singleton<DialogueManager>
{
    /// <summary>
    /// Entries still to show; the one on screen has already been dequeued into m_curData, so an
    /// empty queue at an advance means the sequence ends.
    /// </summary>
    private Queue<NobTableData.DialogueTableData> m_dialogueList;
    private NobTableData.DialogueTableData m_curData;
    /// <summary>
    /// Next NGUI depth to assign: each shown widget takes this value and increments it, so later
    /// widgets draw on top. StartDialogue and ResetToonObjects set it back to 1.
    /// </summary>
    private int m_curDepth;

    /// <summary>
    /// Set by Vibrate and cleared by EndVibrate after its delay; the Vibrate loop exits on the
    /// first tick that sees false.
    /// </summary>
    private bool m_isVibrate;
    /// <summary>
    /// Picks the talk label colour in ShowTalkDialogue: white when true, black when false.
    /// </summary>
    private bool m_useTalkBBCode;

    private Transform m_panel;

    private Transform m_talkObject;
    private Transform m_toonObject;

    private UIButton m_collider;
    private UIButton m_skipBtn;

    private UISprite m_talkDarkSprite;
    private UITexture m_leftCharSprite;
    private UITexture m_rightCharSprite;
    private TweenAlpha m_leftCharTweenAlpha;
    private TweenAlpha m_rightCharTweenAlpha;
    private UISprite m_bubbleSprite;
    private UILabel m_talkLabel;
    private TypewriterEffect m_typeEffect;

    private List<UISprite> m_toonSpriteList;
    private List<UILabel> m_toonTalkTextList;
    private List<UILabel> m_toonEffectTextList;

    private List<DialogueAppear> m_animatedObjects;

    private UISprite m_whiteSprite;
    private UISprite m_darkSprite;
    private UISprite m_dialogueTop;
    private UISprite m_dialogueBottom;

    /// <summary>
    /// True only for the coroutine overload of StartDialogue; EndDialogue then slides the dark
    /// sprite in instead of fading the panel's alpha.
    /// </summary>
    private bool m_showFadeEffect;
    /// <summary>
    /// While true, OnNext ignores clicks on non-talk entries; held during the opening slide, the
    /// reset transition and EndDialogue.
    /// </summary>
    private bool m_isLock;

    /// <summary>
    /// Run at the end of EndDialogue and then cleared; SetCallback fills it only when it is empty.
    /// </summary>
    private System.Action m_endCallback;

    /// <summary>
    /// Fade-out duration that EndDialogue passes to TweenAlpha when no slide effect is used.
    /// </summary>
    private float m_fadeOutTime;
    /// <summary>
    /// Alpha given to the dark backdrop behind each talk entry.
    /// </summary>
    private float m_backAlpha;

    public override void Init()
    {
        // The panel is created and hidden only when no panel exists yet; m_isVibrate is cleared on
        // every call.
        base.Init();

        if (null == m_panel)
        {
            LoadDialogueWindow();
            SetActive(false);
        }

        m_isVibrate = false;
    }

    /// <summary>
    /// Instantiates the window prefab under the current UI root and caches its child widgets by
    /// path. Every name looked up here must exist in the prefab, because calling GetComponent on a
    /// null Find result throws a NullReferenceException.
    /// </summary>
    private void LoadDialogueWindow()
    {
        m_panel = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/window(Dialogue)").transform;
        m_panel.parent = Singleton<WorldData>.Instance.m_currentUi.UIRoot.transform;
        m_panel.localPosition = Vector3.zero;
        m_panel.localScale = Vector3.one;
        // A fixed panel depth of 200 draws this window above panels that have lower depths.
        m_panel.GetComponent<UIPanel>().depth = 200;

        m_collider = m_panel.Find("Collider").GetComponent<UIButton>();
        // With no tween target, pressing or hovering the full-screen collider changes the colour
        // of nothing.
        m_collider.tweenTarget = null;
        // EventDelegate resolves the method by name at runtime, so OnClick and OnClickSkip must
        // keep these exact names.
        m_collider.onClick.Add(new EventDelegate(this, "OnClick"));

        m_skipBtn = m_panel.Find("Skip").GetComponent<UIButton>();
        m_skipBtn.tweenTarget = null;
        m_skipBtn.onClick.Add(new EventDelegate(this, "OnClickSkip"));

        m_darkSprite = m_panel.Find("Dark").GetComponent<UISprite>();
        m_whiteSprite = m_panel.Find("White").GetComponent<UISprite>();
        m_dialogueTop = m_panel.Find("DialogueTop").GetComponent<UISprite>();
        m_dialogueBottom = m_panel.Find("DialogueBottom").GetComponent<UISprite>();

        m_talkObject = m_panel.Find("TalkObject");
        m_talkDarkSprite = m_talkObject.Find("Dark").GetComponent<UISprite>();
        m_leftCharSprite = m_talkObject.Find("LeftChar").GetComponent<UITexture>();
        m_rightCharSprite = m_talkObject.Find("RightChar").GetComponent<UITexture>();
        // The portrait fade tweens are added at runtime and configured once: alpha goes from 0 to
        // 1 over 0.5 s and ignores time scale, so it still plays when Time.timeScale is 0.
        // SetCharSprite replays them.
        m_leftCharTweenAlpha = m_leftCharSprite.gameObject.AddComponent<TweenAlpha>();
        m_rightCharTweenAlpha = m_rightCharSprite.gameObject.AddComponent<TweenAlpha>();

        m_leftCharTweenAlpha.from = 0;
        m_leftCharTweenAlpha.to = 1;
        m_leftCharTweenAlpha.duration = 0.5f;
        m_leftCharTweenAlpha.ignoreTimeScale = true;
        m_rightCharTweenAlpha.from = 0;
        m_rightCharTweenAlpha.to = 1;
        m_rightCharTweenAlpha.duration = 0.5f;
        m_rightCharTweenAlpha.ignoreTimeScale = true;

        m_bubbleSprite = m_talkObject.Find("Background").GetComponent<UISprite>();
        m_talkLabel = m_talkObject.Find("Background/Talk").GetComponent<UILabel>();
        // The typewriter reveals the label's text gradually. keepFullDimensions makes the label
        // take its final size at once, so the bubble layout does not shift while characters
        // appear.
        m_typeEffect = m_talkLabel.gameObject.AddComponent<TypewriterEffect>();
        m_typeEffect.keepFullDimensions = true;

        m_toonObject = m_panel.Find("ToonObject");

        m_animatedObjects = new List<DialogueAppear>();

        m_toonSpriteList = new List<UISprite>();
        // Pools of 30 toon sprites, 15 bubble labels and 20 effect labels; the prefab children
        // must be named Toon0 to Toon29, Talk0 to Talk14 and Effect0 to Effect19. A pooled widget
        // counts as free while its GameObject is inactive, which is why each one starts
        // deactivated.
        for (int i = 0; i < 30; ++i)
        {
            UISprite spr = m_toonObject.Find(Util.CombineString("Toon", i.ToString())).GetComponent<UISprite>();
            m_toonSpriteList.Add(spr);
            NGUITools.SetActive(spr.gameObject, false);
        }

        m_toonTalkTextList = new List<UILabel>();
        for (int i = 0; i < 15; ++i)
        {
            UILabel label = m_toonObject.Find(Util.CombineString("Talk", i.ToString())).GetComponent<UILabel>();
            m_toonTalkTextList.Add(label);
            NGUITools.SetActive(label.gameObject, false);
        }

        m_toonEffectTextList = new List<UILabel>();
        for (int i = 0; i < 20; ++i)
        {
            UILabel label = m_toonObject.Find(Util.CombineString("Effect", i.ToString())).GetComponent<UILabel>();
            m_toonEffectTextList.Add(label);
            NGUITools.SetActive(label.gameObject, false);
        }

        NGUITools.SetActive(m_talkObject.gameObject, false);
        NGUITools.SetActive(m_toonObject.gameObject, false);

        m_isLock = false;
    }

    public void SetActive(bool b)
    {
        NGUITools.SetActive(m_panel.gameObject, b);
    }

    /// <summary>
    /// Coroutine overload: it does nothing unless started with StartCoroutine. It hides every part
    /// of the window, slides the white sprite in from off-screen, waits, and then loads the entries
    /// for groupIndex from the table loader.
    /// </summary>
    public IEnumerator StartDialogue(int groupIndex, System.Action endCallback, float fadeOutTime, float backAlpha = 1.0f, bool canSkip = true, bool useBBCode = true)
    {
        if (null == m_panel)
        {
            LoadDialogueWindow();
        }

        SetActive(true);

        NGUITools.SetActive(m_talkObject.gameObject, false);
        NGUITools.SetActive(m_toonObject.gameObject, false);
        NGUITools.SetActive(m_skipBtn.gameObject, false);
        NGUITools.SetActive(m_collider.gameObject, false);
        NGUITools.SetActive(m_dialogueTop.gameObject, false);
        NGUITools.SetActive(m_dialogueBottom.gameObject, false);

        m_showFadeEffect = true;
        m_isLock = true;
        // Both sprites are parked at (-1400, 250), to the left of the view; the white one tweens
        // to (320, -190) over 1 s.
        m_darkSprite.transform.localPosition = new Vector3(-1400, 250, 0);
        m_whiteSprite.transform.localPosition = new Vector3(-1400, 250, 0);
        Hashtable hash = new Hashtable();
        hash.Add("position", new Vector3(320, -190, 0));
        hash.Add("islocal", true);
        hash.Add("time", 1f);
        hash.Add("easetype", iTween.EaseType.easeOutCubic);
        iTween.MoveTo(m_whiteSprite.gameObject, hash);
        // Waiting 1.1 s, slightly longer than the 1 s tween, lets the slide finish before any
        // entry appears.
        yield return new WaitForSeconds(1.1f);

        m_dialogueList = Singleton<WorldData>.Instance.m_tableLoader.GetDialogueList(groupIndex);

        m_curDepth = 1;

        NGUITools.SetActive(m_collider.gameObject, true);
        NGUITools.SetActive(m_skipBtn.gameObject, canSkip);
        NGUITools.SetActive(m_dialogueTop.gameObject, false);
        NGUITools.SetActive(m_dialogueBottom.gameObject, false);

        // A zero-duration TweenAlpha.Begin sets the panel straight to full opacity, undoing a
        // fade-out left by an earlier EndDialogue.
        TweenAlpha.Begin(m_panel.gameObject, 0.0f, 1.0f);

        m_endCallback = endCallback;

        m_fadeOutTime = fadeOutTime;
        m_backAlpha = backAlpha;

        m_useTalkBBCode = useBBCode;

        m_isLock = false;

        // A missing or empty group logs an error and goes straight to EndDialogue, so the end
        // callback still runs and the caller is not left waiting.
        if (null == m_dialogueList || m_dialogueList.Count.Equals(0))
        {
            Debuger.LogError(Util.CombineString("not found dialog data Index = ", groupIndex.ToString()));

            StartCoroutine(EndDialogue());
        }
        else
        {
            m_curData = m_dialogueList.Dequeue();

            // Clearing both portrait textures makes SetCharSprite see a change and play the
            // fade-in for the first speaker.
            m_leftCharSprite.mainTexture = null;
            m_rightCharSprite.mainTexture = null;

            ShowDialogue();
        }
    }

    /// <summary>
    /// Queue overload: no slide or fade effect. It keeps the caller's queue object and dequeues
    /// from it, so that queue is consumed as the dialogue advances, and it must hold at least one
    /// entry or Dequeue throws.
    /// </summary>
    public void StartDialogue(Queue<NobTableData.DialogueTableData> list, System.Action endCallback, float fadeOutTime, float backAlpha = 1.0f, bool canSkip = true, bool useBBCode = true)
    {
        if (null == m_panel)
        {
            LoadDialogueWindow();
        }

        m_darkSprite.transform.localPosition = new Vector3(-1400, 250, 0);
        m_whiteSprite.transform.localPosition = new Vector3(-1400, 250, 0);
        NGUITools.SetActive(m_dialogueTop.gameObject, false);
        NGUITools.SetActive(m_dialogueBottom.gameObject, false);

        m_showFadeEffect = false;

        m_curDepth = 1;

        SetActive(true);

        NGUITools.SetActive(m_collider.gameObject, true);
        NGUITools.SetActive(m_skipBtn.gameObject, canSkip);

        TweenAlpha.Begin(m_panel.gameObject, 0.0f, 1.0f);

        m_dialogueList = list;
        m_endCallback = endCallback;

        m_fadeOutTime = fadeOutTime;
        m_backAlpha = backAlpha;

        m_useTalkBBCode = useBBCode;

        m_curData = m_dialogueList.Dequeue();

        m_leftCharSprite.mainTexture = null;
        m_rightCharSprite.mainTexture = null;

        ShowDialogue();
    }

    /// <summary>
    /// Single-entry overload: it reuses the internal queue, clearing it first, so the sequence is
    /// exactly this one entry and ends on the next advance.
    /// </summary>
    public void StartDialogue(NobTableData.DialogueTableData data, System.Action endCallback, float fadeOutTime, float backAlpha = 1.0f, bool canSkip = true, bool useBBCode = true)
    {
        if (null == m_panel)
        {
            LoadDialogueWindow();
        }

        m_darkSprite.transform.localPosition = new Vector3(-1400, 250, 0);
        m_whiteSprite.transform.localPosition = new Vector3(-1400, 250, 0);
        NGUITools.SetActive(m_dialogueTop.gameObject, false);
        NGUITools.SetActive(m_dialogueBottom.gameObject, false);

        m_showFadeEffect = false;

        m_curDepth = 1;

        SetActive(true);

        NGUITools.SetActive(m_collider.gameObject, true);
        NGUITools.SetActive(m_skipBtn.gameObject, canSkip);

        TweenAlpha.Begin(m_panel.gameObject, 0.0f, 1.0f);

        if (null == m_dialogueList)
        {
            m_dialogueList = new Queue<NobTableData.DialogueTableData>();
        }
        else
        {
            m_dialogueList.Clear();
        }

        m_dialogueList.Enqueue(data);

        m_endCallback = endCallback;

        m_fadeOutTime = fadeOutTime;
        m_backAlpha = backAlpha;

        m_useTalkBBCode = useBBCode;

        m_curData = m_dialogueList.Dequeue();

        m_leftCharSprite.mainTexture = null;
        m_rightCharSprite.mainTexture = null;

        ShowDialogue();
    }

    private void ShowDialogue()
    {
        // Dispatch by entry type; a type other than these four draws nothing, but the camera shake
        // and auto-delay below still apply.
        if (m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Talk))
        {
            ShowTalkDialogue();
        }
        else if (m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Toon))
        {
            ShowToonDialogue();
        }
        else if (m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Bubble))
        {
            ShowBubbleDialogue();
        }
        else if (m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.SoundEffect))
        {
            ShowSoundEffectDialogue();
        }

        if (m_curData.cameraType.Equals(NobDefine.Dialogue_Toon_Camera_Type.Vibrate))
        {
            StartCoroutine(Vibrate());
        }

        // A positive autoDelay schedules an automatic advance. OnNext and EndDialogue cancel it by
        // name, so a click does not advance twice.
        if (m_curData.autoDelay > 0.0f)
        {
            Invoke("ShowNextDialogue", m_curData.autoDelay);
        }
    }

    private void ShowToonDialogue()
    {
        // Toon, bubble and sound-effect entries stack on the toon layer and stay visible until a
        // reset entry or the end of the dialogue clears it.
        m_toonObject.gameObject.SetActive(true);

        UISprite spr = GetUnUsedToonSprite();

        // When all 30 sprites are in use, the entry is skipped silently.
        if (null != spr)
        {
            spr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas(m_curData.atlasName);

            // An atlas that cannot be found ends the whole dialogue through OnClickSkip.
            if (null == spr.atlas)
            {
                OnClickSkip();
                return;
            }

            spr.spriteName = m_curData.toonImageName;
            // MakePixelPerfect sets the sprite to its native size, so the half-size offsets below
            // use the real image size.
            spr.MakePixelPerfect();
            spr.depth = m_curDepth++;
            spr.flip = UIBasicSprite.Flip.Nothing;

            // The table position is shifted right and down by half the sprite size; for example, a
            // 200×100 sprite at (-300, 200) targets (-200, 150). Half of an odd size is truncated,
            // so a width of 201 adds 100.
            float targetPosX = m_curData.toonPosX + (int)(spr.width * 0.5f);
            float targetPosY = m_curData.toonPosY - (int)(spr.height * 0.5f);

            StartToonAppearance(m_curData.appearType, (int)targetPosX, (int)targetPosY, spr.gameObject);
        }
    }

    private void ShowBubbleDialogue()
    {
        m_toonObject.gameObject.SetActive(true);

        UISprite spr = GetUnUsedToonSprite();
        UILabel label = GetUnUsedToonTalkText();

        // Both a free sprite and a free label are needed; when either pool is exhausted nothing is
        // shown, and the one that was found stays inactive and therefore free.
        if (null != spr && null != label)
        {
            // Parenting the label to the bubble makes it follow the bubble's appearance animation;
            // ResetToonObjects moves it back under the toon layer.
            label.transform.parent = spr.transform;

            SetBubbleSprite(spr, m_curData.bubbleShape, m_curData.bubbleSize, label);
            spr.depth = m_curDepth++;

            label.text = m_curData.talk.Replace("\\n", "\n");
            label.depth = m_curDepth++;
            label.fontSize = m_curData.fontSize;
            label.effectStyle = UILabel.Effect.None;
            // The Black bubble gets white text, and every other shape gets black text.
            label.color = m_curData.bubbleShape.Equals(NobDefine.Dialogue_Bubble_Shape.Black) ? Color.white : Color.black;

            StartToonAppearance(m_curData.appearType, m_curData.toonPosX, m_curData.toonPosY, spr.gameObject);
        }
    }

    /// <summary>
    /// Maps a bubble shape to an atlas sprite and a flip. The top-pointing variants flip vertically
    /// and move the label down 12 px; a shape not listed keeps whatever sprite and flip the pooled
    /// sprite had before.
    /// </summary>
    private void SetBubbleSprite(UISprite spr, NobDefine.Dialogue_Bubble_Shape shape, NobDefine.Dialogue_Bubble_Size size, UILabel label)
    {
        spr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_Bubble");

        if (shape.Equals(NobDefine.Dialogue_Bubble_Shape.None))
        {
            spr.spriteName = "Bubble0";
            spr.flip = UIBasicSprite.Flip.Nothing;
            label.transform.localPosition = Vector3.zero;
        }
        else if (shape.Equals(NobDefine.Dialogue_Bubble_Shape.LeftBottom))
        {
            spr.spriteName = "Bubble1";
            spr.flip = UIBasicSprite.Flip.Nothing;
            label.transform.localPosition = Vector3.zero;
        }
        else if (shape.Equals(NobDefine.Dialogue_Bubble_Shape.RightBottom))
        {
            spr.spriteName = "Bubble1";
            spr.flip = UIBasicSprite.Flip.Horizontally;
            label.transform.localPosition = Vector3.zero;
        }
        else if (shape.Equals(NobDefine.Dialogue_Bubble_Shape.LeftTop))
        {
            spr.spriteName = "Bubble1";
            spr.flip = UIBasicSprite.Flip.Vertically;
            label.transform.localPosition = new Vector3(0, -12, 0);
        }
        else if (shape.Equals(NobDefine.Dialogue_Bubble_Shape.RightTop))
        {
            spr.spriteName = "Bubble1";
            spr.flip = UIBasicSprite.Flip.Both;
            label.transform.localPosition = new Vector3(0, -12, 0);
        }
        else if (shape.Equals(NobDefine.Dialogue_Bubble_Shape.Impact))
        {
            spr.spriteName = "Bubble5";
            spr.flip = UIBasicSprite.Flip.Nothing;
            label.transform.localPosition = Vector3.zero;
        }
        else if (shape.Equals(NobDefine.Dialogue_Bubble_Shape.Black))
        {
            spr.spriteName = "Bubble6";
            spr.flip = UIBasicSprite.Flip.Nothing;
            label.transform.localPosition = Vector3.zero;
        }

        // Resetting to native size before scaling keeps the scaling from compounding across pool
        // reuse; for example, a 400×200 Bubble1 at Size50 becomes 200×100. Sizes not listed keep
        // the native size.
        spr.MakePixelPerfect();

        if (size.Equals(NobDefine.Dialogue_Bubble_Size.Size25))
        {
            spr.width = (int)((float)spr.width * 0.25f);
            spr.height = (int)((float)spr.height * 0.25f);
        }
        else if (size.Equals(NobDefine.Dialogue_Bubble_Size.Size50))
        {
            spr.width = (int)((float)spr.width * 0.5f);
            spr.height = (int)((float)spr.height * 0.5f);
        }
        else if (size.Equals(NobDefine.Dialogue_Bubble_Size.Size75))
        {
            spr.width = (int)((float)spr.width * 0.75f);
            spr.height = (int)((float)spr.height * 0.75f);
        }
    }

    private void ShowSoundEffectDialogue()
    {
        // Sound-effect text uses the separate effect-label pool and is drawn as black text with a
        // white outline.
        m_toonObject.gameObject.SetActive(true);

        UILabel label = GetUnUsedToonEffectText();

        if (null != label)
        {
            label.text = m_curData.talk.Replace("\\n", "\n");
            label.depth = m_curDepth++;
            label.fontSize = m_curData.fontSize;
            label.effectStyle = UILabel.Effect.Outline;
            label.effectColor = Color.white;
            label.color = Color.black;

            StartToonAppearance(m_curData.appearType, m_curData.toonPosX, m_curData.toonPosY, label.gameObject);
        }
    }

    /// <summary>
    /// Shows a talk entry: the toon layer is hidden, and depths are assigned in the order dark
    /// backdrop, left portrait, right portrait, bubble, label.
    /// </summary>
    private void ShowTalkDialogue()
    {
        m_talkObject.gameObject.SetActive(true);
        m_toonObject.gameObject.SetActive(false);

        m_talkDarkSprite.depth = m_curDepth++;
        m_talkDarkSprite.alpha = m_backAlpha;

        // talkChar 2 dims the left portrait and talkChar 1 dims the right, so the other speaker
        // stays bright; any other value dims neither.
        SetCharSprite(m_leftCharSprite, m_leftCharTweenAlpha, m_curData.charIndex1, m_curData.talkChar.Equals(2));
        SetCharSprite(m_rightCharSprite, m_rightCharTweenAlpha, m_curData.charIndex2, m_curData.talkChar.Equals(1));

        m_bubbleSprite.MakePixelPerfect();

        // The bubble's base size is 724×288, scaled by the entry's bubble size.
        float width = 724;
        float height = 288;

        if (m_curData.bubbleSize.Equals(NobDefine.Dialogue_Bubble_Size.Size25))
        {
            width *= 0.25f;
            height *= 0.25f;
        }
        else if (m_curData.bubbleSize.Equals(NobDefine.Dialogue_Bubble_Size.Size50))
        {
            width *= 0.5f;
            height *= 0.5f;
        }
        else if (m_curData.bubbleSize.Equals(NobDefine.Dialogue_Bubble_Size.Size75))
        {
            width *= 0.75f;
            height *= 0.75f;
        }

        // Offsets are worked out from the scaled size. At full size widthDiff = (960-236-724)/2 =
        // 0 and heightDiff = 184. At Size50 (362×144) widthDiff = 181 and heightDiff = 184-72 =
        // 112, so the bubble's bottom edge stays at y = 40 for every size.
        float widthDiff = (960 - 236 - width) * 0.5f;
        float heightDiff = 184 - (288 - height) * 0.5f;

        // When the right character speaks, the bubble is flipped horizontally and shifted right;
        // otherwise it is shifted left by the same amount.
        if (m_curData.talkChar.Equals(2))
        {
            m_bubbleSprite.flip = UIBasicSprite.Flip.Horizontally;
        }
        else
        {
            m_bubbleSprite.flip = UIBasicSprite.Flip.Nothing;
            widthDiff *= -1.0f;
        }

        m_bubbleSprite.width = (int)width;
        m_bubbleSprite.height = (int)height;
        m_bubbleSprite.transform.localPosition = new Vector3(widthDiff, heightDiff, 0);
        m_talkLabel.transform.localPosition = new Vector3(0, 10, 0);

        // Turning the typewriter's object off before changing the text, then back on and calling
        // ResetToBeginning, restarts the reveal from the first character instead of continuing the
        // previous line.
        NGUITools.SetActive(m_typeEffect.gameObject, false);

        m_talkLabel.color = m_useTalkBBCode ? Color.white : Color.black;
        m_talkLabel.text = m_curData.talk.Replace("\\n", "\n");

        NGUITools.SetActive(m_typeEffect.gameObject, true);
        m_typeEffect.ResetToBeginning();

        m_bubbleSprite.depth = m_curDepth++;
        m_talkLabel.depth = m_curDepth++;
    }

    /// <summary>
    /// The None appearance type places the object at its target at once. Other types use a
    /// DialogueAppear component, added once per pooled object and then reused, and the object is
    /// tracked in m_animatedObjects while it animates.
    /// </summary>
    private void StartToonAppearance(NobDefine.Dialogue_Toon_Appearance_Type type, float targetPosX, float targetPosY, GameObject obj)
    {
        NGUITools.SetActive(obj, true);

        if (type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.None))
        {
            obj.transform.localPosition = new Vector3(targetPosX, targetPosY, 0);
        }
        else
        {
            DialogueAppear appear = obj.GetComponent<DialogueAppear>();

            if (null == appear)
            {
                appear = obj.AddComponent<DialogueAppear>();
                appear.Init(this);
            }

            appear.StartAppearance(type, (int)targetPosX, (int)targetPosY);

            // While this list is non-empty, OnNext finishes the animations instead of advancing to
            // the next entry.
            m_animatedObjects.Add(appear);
        }
    }

    /// <summary>
    /// Receives a finished DialogueAppear and drops it from the list, so the next click can advance
    /// once every animation is done.
    /// </summary>
    public void OnEndAppearAnimating(DialogueAppear appear)
    {
        if (m_animatedObjects.Contains(appear))
        {
            m_animatedObjects.Remove(appear);
        }
    }

    /// <summary>
    /// A charIndex of 0 or less hides the portrait. Otherwise the portrait texture is loaded by its
    /// table path and tinted grey when the character is not the speaker.
    /// </summary>
    private void SetCharSprite(UITexture texture, TweenAlpha tweenAlpha, int charIndex, bool isDark)
    {
        if (charIndex > 0)
        {
            NGUITools.SetActive(texture.gameObject, true);

            NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charIndex);

            // The fade-in replays only when the texture name differs from the table path, so a
            // speaker who keeps talking across entries does not flicker.
            if (null == texture.mainTexture || !texture.mainTexture.name.Equals(charData.basePath))
            {
                tweenAlpha.ResetToBeginning();
                tweenAlpha.PlayForward();
            }

            texture.mainTexture = ResourcesLoader.Load(Util.CombineString("UITexture/Character/", charData.basePath)) as Texture2D;
            texture.depth = m_curDepth++;

            if (isDark)
            {
                // Dimming to 40% grey keeps the texture's current alpha, so a fade that is still
                // running is not cut short.
                texture.color = new Color(0.4f, 0.4f, 0.4f, texture.alpha);
            }
            else
            {
                texture.color = new Color(1.0f, 1.0f, 1.0f, texture.alpha);
            }
        }
        else
        {
            NGUITools.SetActive(texture.gameObject, false);
        }
    }

    /// <summary>
    /// With entries left, an entry flagged isReset clears the screen through a coroutine before the
    /// next entry is shown; on the last entry the flag is not checked and the dialogue ends.
    /// </summary>
    private void ShowNextDialogue()
    {
        if (m_dialogueList.Count > 0)
        {
            if (m_curData.isReset)
            {
                m_isLock = true;
                // Started by name so that EndDialogue can stop it with
                // StopCoroutine("ResetAndNextDialogue").
                StartCoroutine("ResetAndNextDialogue");
            }
            else
            {
                m_curData = m_dialogueList.Dequeue();
                ShowDialogue();
            }
        }
        else
        {
            StartCoroutine(EndDialogue());
        }
    }

    void ResetTalkObjects()
    {
        if (null == m_talkObject)
        {
            return;
        }

        NGUITools.SetActive(m_talkObject.gameObject, false);
    }

    /// <summary>
    /// Talk entries are cleared at once. Other entries slide the whole toon layer to x = -1280 over
    /// 0.4 s and wait 0.45 s before clearing, and ResetToonObjects snaps the layer back to the
    /// origin for reuse.
    /// </summary>
    IEnumerator ResetAndNextDialogue()
    {
        if (m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Talk))
        {
            ResetTalkObjects();
            ResetToonObjects();

            m_isLock = false;
        }
        else
        {
            Hashtable hash = new Hashtable();
            hash.Add("position", new Vector3(-1280, 0, 0));
            hash.Add("islocal", true);
            hash.Add("time", 0.4f);
            hash.Add("easetype", iTween.EaseType.linear);
            iTween.MoveTo(m_toonObject.gameObject, hash);
            yield return new WaitForSeconds(0.45f);

            ResetTalkObjects();
            ResetToonObjects();

            m_isLock = false;
        }

        if (m_dialogueList.Count > 0)
        {
            m_curData = m_dialogueList.Dequeue();
            ShowDialogue();
        }
        else
        {
            StartCoroutine(EndDialogue());
        }
    }

    /// <summary>
    /// Returns every pooled widget to the free, inactive state, moves bubble labels back under the
    /// toon layer, restarts the depth counter and ends any appearance animation still running.
    /// </summary>
    private void ResetToonObjects()
    {
        if (null == m_toonObject)
        {
            return;
        }

        m_toonObject.transform.localPosition = Vector3.zero;

        NGUITools.SetActive(m_toonObject.gameObject, false);

        m_curDepth = 1;

        for (int i = 0; i < m_toonSpriteList.Count; ++i)
        {
            NGUITools.SetActive(m_toonSpriteList[i].gameObject, false);
        }

        for (int i = 0; i < m_toonTalkTextList.Count; ++i)
        {
            NGUITools.SetActive(m_toonTalkTextList[i].gameObject, false);
            m_toonTalkTextList[i].transform.parent = m_toonObject;
        }

        for (int i = 0; i < m_toonEffectTextList.Count; ++i)
        {
            NGUITools.SetActive(m_toonEffectTextList[i].gameObject, false);
            m_toonEffectTextList[i].transform.parent = m_toonObject;
        }

        for (int i = 0; i < m_animatedObjects.Count; ++i)
        {
            m_animatedObjects[i].EndAppearance();
        }
    }

    /// <summary>
    /// The first inactive pool member counts as free; null means all of them are in use. The two
    /// label getters below work the same way.
    /// </summary>
    UISprite GetUnUsedToonSprite()
    {
        for (int i = 0; i < m_toonSpriteList.Count; ++i)
        {
            if (m_toonSpriteList[i].gameObject.activeSelf.Equals(false))
            {
                return m_toonSpriteList[i];
            }
        }

        return null;
    }

    UILabel GetUnUsedToonTalkText()
    {
        for (int i = 0; i < m_toonTalkTextList.Count; ++i)
        {
            if (m_toonTalkTextList[i].gameObject.activeSelf.Equals(false))
            {
                return m_toonTalkTextList[i];
            }
        }

        return null;
    }

    UILabel GetUnUsedToonEffectText()
    {
        for (int i = 0; i < m_toonEffectTextList.Count; ++i)
        {
            if (m_toonEffectTextList[i].gameObject.activeSelf.Equals(false))
            {
                return m_toonEffectTextList[i];
            }
        }

        return null;
    }

    private IEnumerator EndDialogue()
    {
        // Pending reset coroutines and auto-advances are stopped first, so no new entry appears
        // after the end has begun.
        StopCoroutine("ResetAndNextDialogue");
        CancelInvoke("ShowNextDialogue");

        m_isLock = true;

        // The coroutine overload slides the dark sprite across the view over 1 s and waits 1.1 s;
        // the other overloads disable the collider and start an alpha fade lasting m_fadeOutTime.
        if (m_showFadeEffect)
        {
            if (null != m_darkSprite)
            {
                m_darkSprite.transform.localPosition = new Vector3(-1400, 250, 0);
                Hashtable hash = new Hashtable();
                hash.Add("position", new Vector3(320, -190, 0));
                hash.Add("islocal", true);
                hash.Add("time", 1f);
                hash.Add("easetype", iTween.EaseType.easeOutCubic);
                iTween.MoveTo(m_darkSprite.gameObject, hash);
            }

            yield return new WaitForSeconds(1.1f);
        }
        else
        {
            NGUITools.SetActive(m_collider.gameObject, false);
            TweenAlpha.Begin(m_panel.gameObject, m_fadeOutTime, 0.0f);
        }

        Hide();

        m_isLock = false;

        // The callback runs after Hide and is then cleared.
        if (null != m_endCallback)
        {
            m_endCallback();
            m_endCallback = null;
        }
    }

    public void Hide()
    {
        if (null == m_panel)
        {
            return;
        }

        ResetTalkObjects();
        ResetToonObjects();

        NGUITools.SetActive(m_panel.gameObject, false);
    }

    public void OnClick()
    {
        OnNext();
    }

    /// <summary>
    /// Returns true when the panel is active and the input was used, and false otherwise. On a talk
    /// entry, the first click finishes the typewriter and a later click advances, with m_isLock
    /// ignored. On other entries, a locked state ignores the click, running animations are jumped
    /// to their end, and otherwise the dialogue advances.
    /// </summary>
    public bool OnNext()
    {
        if (null != m_panel)
        {
            if (m_panel.gameObject.activeSelf)
            {
                // Cancelled on every accepted click, even one that only finishes typing, so the
                // auto-advance never fires after the player has interacted.
                CancelInvoke("ShowNextDialogue");

                if (m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Talk))
                {
                    if (m_typeEffect.isActive.Equals(false))
                    {
                        ShowNextDialogue();
                    }
                    else
                    {
                        m_typeEffect.Finish();
                    }
                }
                else if (!m_isLock)
                {
                    if (m_animatedObjects.Count <= 0)
                    {
                        ShowNextDialogue();
                    }
                    else
                    {
                        for (int i = 0; i < m_animatedObjects.Count; ++i)
                        {
                            m_animatedObjects[i].EndAppearance();
                        }
                    }
                }

                return true;
            }
        }

        return false;
    }

    public void OnClickSkip()
    {
        // The skip button is hidden first, so a second press cannot start EndDialogue again.
        m_skipBtn.gameObject.SetActive(false);

        StartCoroutine(EndDialogue());
    }

    private IEnumerator Vibrate()
    {
        // Stopping a pending EndVibrate by name gives each new shake its full 0.3 s.
        StopCoroutine("EndVibrate");

        float moveGap = 10.0f;
        m_isVibrate = true;

        Vector3 resultPos = Vector3.zero;
        // Every 0.01 s the panel jumps to a random offset of up to ±10 px on each axis, until
        // EndVibrate clears m_isVibrate.
        resultPos += Random.Range(-moveGap, moveGap) * new Vector3(1, 0, 0);
        resultPos += Random.Range(-moveGap, moveGap) * new Vector3(0, 1, 0);
        m_panel.localPosition = resultPos;

        StartCoroutine("EndVibrate", 0.3f);

        while (true)
        {
            yield return new WaitForSeconds(0.01f);

            if (m_isVibrate)
            {
                resultPos = Vector3.zero;
                resultPos += Random.Range(-moveGap, moveGap) * new Vector3(1, 0, 0);
                resultPos += Random.Range(-moveGap, moveGap) * new Vector3(0, 1, 0);
                m_panel.localPosition = resultPos;
            }
            else
            {
                break;
            }
        }
    }

    private IEnumerator EndVibrate(float delay)
    {
        yield return new WaitForSeconds(delay);
        m_isVibrate = false;
    }

    /// <summary>
    /// Sets the callback only when none is pending, so it cannot replace the one passed to
    /// StartDialogue.
    /// </summary>
    public void SetCallback(System.Action callback)
    {
        if (null == m_endCallback)
        {
            m_endCallback = callback;
        }
    }

    private void OnDestroy()
    {
        m_endCallback = null;
    }

    /// <summary>
    /// Destroys the panel and clears the cached references, so the null checks in Init and
    /// StartDialogue rebuild the window with LoadDialogueWindow. The queue and current entry are
    /// left as they are.
    /// </summary>
    public void DestroyUI()
    {
        if (null != m_panel)
        {
            Destroy(m_panel.gameObject);
            m_panel = null;

            m_talkObject = null;
            m_toonObject = null;

            m_collider = null;
            m_skipBtn = null;

            m_talkDarkSprite = null;
            m_leftCharSprite = null;
            m_rightCharSprite = null;
            m_leftCharTweenAlpha = null;
            m_rightCharTweenAlpha = null;
            m_bubbleSprite = null;
            m_talkLabel = null;
            m_typeEffect = null;

            m_toonSpriteList = null;
            m_toonTalkTextList = null;
            m_toonEffectTextList = null;

            m_animatedObjects = null;

            m_whiteSprite = null;
            m_darkSprite = null;
            m_dialogueTop = null;
            m_dialogueBottom = null;
        }
    }
}
