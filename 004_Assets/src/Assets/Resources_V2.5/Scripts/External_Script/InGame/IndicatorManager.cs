/*
 * Shows an indicator object built from the Indicator/Indicator resource. Init instantiates the
 * resource once, keeps it hidden and finds its dark, transparent and circle images. Both public
 * methods call Init if the indicator does not exist yet, and return quietly if the resource could
 * not be loaded. SetActiveTransparent shows only the transparent layer. show toggles the whole
 * indicator and can fade in the dark image and the circle.
 */
using UnityEngine;

public class IndicatorManager : Singleton<IndicatorManager> {

    private GameObject m_Indicator;
    private UISprite dark;
    GameObject transparent;
    private UISprite cicle;
    public UIAtlas m_atlas;

    public IndicatorManager() { }

    public override void Init()
    {
        // Unity's bool check treats a destroyed indicator as missing, so Init loads it again.
        if (!m_Indicator)
        {
            Object obj = Resources.Load("Indicator/Indicator");
            if (m_Indicator == null && obj != null)
            {
                m_Indicator = GameObject.Instantiate(obj) as GameObject;
                
                // Removing the "(Clone)" suffix keeps the instance name equal to the resource
                // name.
                m_Indicator.name = m_Indicator.name.Replace("(Clone)", string.Empty);
				
                m_Indicator.transform.localScale = Vector3.one;
                m_Indicator.transform.localPosition = Vector3.zero;

                NGUITools.SetActive(m_Indicator, false);

                dark = m_Indicator.transform.Find("Camera/Objerct/darkImage").GetComponent<UISprite>() as UISprite;
                transparent = m_Indicator.transform.Find("Camera/Objerct/TransparentImage").gameObject;
                cicle = m_Indicator.transform.Find("Camera/Objerct/Image").GetComponent<UISprite>() as UISprite;
                m_atlas = cicle.atlas;
            }
        }
    }

    public void SetActiveTransparent(bool b)
    {
        if (null == m_Indicator)
            Init();

        if (null == m_Indicator)
            return;

        m_Indicator.SetActive(b);
        transparent.SetActive(b);

        dark.gameObject.SetActive(false);
        cicle.gameObject.SetActive(false);
    }

    

    //원 그림자 효과 ON
    public void show(bool in_active, bool in_showCircle = false)
    {
        if (null == m_Indicator)
            Init();

        if (null == m_Indicator)
            return;

        //켜줌?
        if (in_active)
        {
            // Both images start almost invisible, so the tweens started below fade them in.
            dark.alpha = 0.01f;
            cicle.alpha = 0.01f;
        }

        // The dark image and circle stay hidden unless in_showCircle is true. The transparent
        // image keeps whatever state SetActiveTransparent last gave it.
        dark.gameObject.SetActive(in_showCircle);
        cicle.gameObject.SetActive(in_showCircle);
        m_Indicator.SetActive(in_active);

        if (in_showCircle)
        {
            dark.GetComponent<TweenAlpha>().PlayForward();
            cicle.GetComponent<TweenAlpha>().PlayForward();
        }
    }
}
