/*
 * Provides a full-screen transition overlay for opening lobby UIs, in two modes. DarkAniPlay fades
 * imgDark_2 in over 0.2 s. At 0.3 s it opens the requested UI with OpenWithoutDark and fades back
 * out, then closes at 0.6 s. ScreenLeftRightAniPlay and ShowShutter both go through SetImage,
 * which slides the left and right panels from ±1280 to the centre over 0.4 s. When the right panel
 * arrives, it waits 0.5 s, opens the stored UI type and slides the panels out, closing when the
 * right panel finishes. Init must run first to find the children and hide the overlay.
 */
using System.Collections;
using NobDefine;
using UnityEngine;

public class LobbyDark : MonoBehaviour {
    private Transform m_transfrom;
    private NobDefine.UI_Type m_currentType;
    private UILabel m_textLabel;
    private Transform m_dark_2;
    private Transform m_leftPanel;
    private Transform m_rightPanel;
    string m_text;


    /// <summary>
    /// Init requires children named imgDark_2, PanelLeft, PanelRight and PanelText/Text.
    /// </summary>
    public void Init() {
        m_transfrom = transform;
        m_dark_2 = m_transfrom.Find("imgDark_2");
        m_dark_2.gameObject.SetActive(false);
        m_leftPanel = m_transfrom.Find("PanelLeft");
        m_rightPanel = m_transfrom.Find("PanelRight");
        m_textLabel = m_transfrom.Find("PanelText/Text").GetComponent<UILabel>();
        m_textLabel.gameObject.SetActive(false);

        m_text = null;

        NGUITools.SetActive(m_transfrom.gameObject, false);
    }

    public void DarkAniPlay(NobDefine.UI_Type uiType) {        
        m_currentType = uiType;

        // Depth 250 and layer 10 are set again on every call.
        gameObject.GetComponent<UIPanel>().depth = 250;
        LayerManager.ChangeLayers(gameObject, 10);

        // The dark image is turned on and both side panels are turned off.
        SetChildActive(true, false);
        gameObject.SetActive(true);
        OnFadeOut();
    }

    void OnFadeOut() {
        // Alpha starts at 0, so the tween fades from 0 to 1.
        m_dark_2.GetComponent<UISprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        TweenAlpha.Begin(m_dark_2.gameObject, 0.2f, 1.0f);
        // Waiting 0.3 s leaves 0.1 s at full dark after the 0.2 s fade before the UI switches
        // behind it.
        Invoke("OnFadeIn", 0.3f);
    }

    void OnFadeIn() {
        LobbyUIManager.Instance.OpenWithoutDark(m_currentType);
        TweenAlpha.Begin(m_dark_2.gameObject, 0.2f, 0.0f);
        // Close is timed to run after the 0.2 s fade-out has finished.
        Invoke("Close", 0.3f);
    }

    public void ScreenLeftRightAniPlay(NobDefine.UI_Type uiType) {
        m_currentType = uiType;
        // Integer Random.Range excludes its maximum, so this picks ScreenAction1 to ScreenAction4.
        int range = UnityEngine.Random.Range(1, 5);
        string spriteName = Util.CombineString(new string[] { "ScreenAction", range.ToString() });
        UIAtlas atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_LobbyDark");
        // A null message hides the text label.
        SetImage(spriteName, atlas, null);
    }

    void SetImage(string in_spriteName, UIAtlas in_atlas, string in_msg) {
        // Cancelling the pending slide-out lets a new call restart the sequence without the
        // earlier slide-out firing. ShowShutter does not set m_currentType, so its slide-out opens
        // whatever type was stored last unless that type is None.
        CancelInvoke("OnLeftRightSlideOut");
        m_text = in_msg;
        m_textLabel.gameObject.SetActive(!string.IsNullOrEmpty(m_text));

        gameObject.GetComponent<UIPanel>().depth = 250;
        m_leftPanel.GetComponent<UIPanel>().depth = 250;
        m_rightPanel.GetComponent<UIPanel>().depth = 250;
        LayerManager.ChangeLayers(gameObject, 10);
        gameObject.SetActive(true);

        SetChildActive(false, true);

        m_leftPanel.Find("Sprite").GetComponent<UISprite>().atlas = in_atlas;
        m_leftPanel.Find("Sprite").GetComponent<UISprite>().spriteName = in_spriteName;
        m_rightPanel.Find("Sprite").GetComponent<UISprite>().atlas = in_atlas;
        m_rightPanel.Find("Sprite").GetComponent<UISprite>().spriteName = in_spriteName;
        OnLeftRightSlideIn();
    }

    public void ShowShutter(string msg, string textureName) {
        SetImage(textureName, Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_ScreenAction_Wave"), msg);
    }

    /// <summary>
    /// Both tweens last 0.4 s, but only the right panel's tween has a completion callback, which
    /// drives the next step.
    /// </summary>
    void OnLeftRightSlideIn() {
        Singleton<SoundManager>.Instance.PlayUISound("ui_cutoff");
        m_leftPanel.transform.localPosition = new Vector3(-1280.0f, 0.0f, 0.0f);
        Hashtable hash = new Hashtable();
        hash.Add("position", Vector3.zero);
        hash.Add("islocal", true);
        hash.Add("time", 0.4f);
        hash.Add("easetype", iTween.EaseType.easeOutExpo);
        iTween.MoveTo(m_leftPanel.gameObject, hash);

        m_rightPanel.transform.localPosition = new Vector3(1280.0f, 0.0f, 0.0f);
        Hashtable hash2 = new Hashtable();
        hash2.Add("position", Vector3.zero);
        hash2.Add("islocal", true);
        hash2.Add("time", 0.4f);
        hash2.Add("easetype", iTween.EaseType.easeOutExpo);
        hash2.Add("oncompletetarget", gameObject);
        hash2.Add("oncomplete", "OnLeftRightWait");
        iTween.MoveTo(m_rightPanel.gameObject, hash2);
    }

    void OnLeftRightWait() {
        Invoke("OnLeftRightSlideOut", 0.5f);
    }

    void OnLeftRightSlideOut() {
        // With None, the panels only slide out and no UI is opened.
        if (!m_currentType.Equals(NobDefine.UI_Type.None)) {
            LobbyUIManager.Instance.OpenWithoutDark(m_currentType);
        }

        Singleton<SoundManager>.Instance.PlayUISound("ui_cutoff");
        Hashtable hash = new Hashtable();
        hash.Add("position", new Vector3(-1280.0f, 0.0f, 0.0f));
        hash.Add("islocal", true);
        hash.Add("time", 0.4f);
        hash.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(m_leftPanel.gameObject, hash);

        Hashtable hash2 = new Hashtable();
        hash2.Add("position", new Vector3(1280.0f, 0.0f, 0.0f));
        hash2.Add("islocal", true);
        hash2.Add("time", 0.4f);
        hash2.Add("easetype", iTween.EaseType.easeInExpo);
        hash2.Add("oncompletetarget", gameObject);
        hash2.Add("oncomplete", "Close");
        iTween.MoveTo(m_rightPanel.gameObject, hash2);
    }

    /// <summary>
    /// b2 toggles the dark image and b3 toggles both side panels.
    /// </summary>
    void SetChildActive(bool b2, bool b3) {
        NGUITools.SetActive(m_dark_2.gameObject, b2);
        NGUITools.SetActive(m_leftPanel.gameObject, b3);
        NGUITools.SetActive(m_rightPanel.gameObject, b3);
    }

    public bool isActive() {
        return gameObject.activeSelf;
    }

    public void Close() {
        NGUITools.SetActive(m_transfrom.gameObject, false);
    }
}
