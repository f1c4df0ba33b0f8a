/*
 * Draws one stage marker on the fierce battle map, identified by its index. Init caches the stone
 * sprite, glow effect and labels, and adds a looping fade tween to the glow. SetData compares the
 * index with the clear count to draw the spot as current, cleared or not yet reached. OnClickSpot
 * passes the index back to the window.
 */
using UnityEngine;
using LitJson;

public class FierceBattleSpot : MonoBehaviour
{
    private WindowFierceBattle m_window;
    private Transform m_transform;
    private int m_index;

    private GameObject m_objClear;
    private UILabel m_lbLevel;
    private UILabel m_lbName;
    private UISprite m_sprStone;
    private UISprite m_sprEffect;

    public void Init(WindowFierceBattle window, int index)
    {
        m_window = window;
        m_transform = transform;
        m_index = index;

        m_sprEffect = m_transform.Find("Effect").GetComponent<UISprite>();
        m_sprStone = m_transform.GetComponent<UISprite>();
        m_objClear = m_transform.Find("Clear").gameObject;
        m_lbLevel = m_transform.Find("Level").GetComponent<UILabel>();
        m_lbName = m_transform.Find("Name").GetComponent<UILabel>();

        // The glow fades from opaque to transparent and back in ping-pong, taking one second each
        // way.
        TweenAlpha tw = m_sprEffect.gameObject.AddComponent<TweenAlpha>();
        tw.from = 1f;
        tw.to = 0f;
        tw.style = UITweener.Style.PingPong;
        tw.duration = 1f;
    }

    public void SetData(int clearCount, int level, string name)
    {
        // With clearCount 2, spots 0 and 1 are cleared, spot 2 is current, and spots 3 and up are
        // not yet reached.
        bool curSpot = m_index.Equals(clearCount);
        bool hidden = (m_index < clearCount);

        m_lbLevel.gameObject.SetActive(true);
        m_lbName.gameObject.SetActive(true);

        // The stone art depends only on the index: indexes 0–1 use set 0, 2–3 use set 1, and 4 and
        // up use set 2, each with its own glow offset.
        if (m_index > 3)
        {
            m_sprStone.spriteName = "FierceBattleSpot2";
            m_sprEffect.spriteName = "FierceBattleSpot2Effect";
            m_sprEffect.transform.localPosition = new Vector3(-13, -1f, 0f);
        }
        else if (m_index > 1)
        {
            m_sprStone.spriteName = "FierceBattleSpot1";
            m_sprEffect.spriteName = "FierceBattleSpot1Effect";
            m_sprEffect.transform.localPosition = new Vector3(-7, 3f, 0f);
        }
        else
        {
            m_sprStone.spriteName = "FierceBattleSpot0";
            m_sprEffect.spriteName = "FierceBattleSpot0Effect";
            m_sprEffect.transform.localPosition = new Vector3(-10, 4f, 0f);
        }

        // After the sprite names change, both sprites are resized to the new art's native size.
        m_sprStone.MakePixelPerfect();
        m_sprEffect.MakePixelPerfect();


        // The current spot shows the glow at full brightness and hides its labels. The other spots
        // are dimmed to half grey, and only cleared spots show the clear mark, level and name.
        if (curSpot)
        {
            m_objClear.SetActive(false);
            m_sprEffect.gameObject.SetActive(true);
            m_sprStone.color = new Color(1f, 1f, 1f);
            m_lbLevel.gameObject.SetActive(false);
            m_lbName.gameObject.SetActive(false);
        }
        else if (hidden)
        {
            m_objClear.SetActive(true);
            m_sprEffect.gameObject.SetActive(false);
            m_sprStone.color = new Color(0.5f, 0.5f, 0.5f);
            m_lbLevel.text = Util.CombineString("Lv.", level.ToString());
            m_lbName.text = name;
        }
        else
        {
            m_objClear.SetActive(false);
            m_sprEffect.gameObject.SetActive(false);
            m_sprStone.color = new Color(0.5f, 0.5f, 0.5f);
            m_lbLevel.text = string.Empty;
            m_lbName.text = string.Empty;
        }
    }


    public void OnClickSpot()
    {
        m_window.OnClickSpot(m_index);
    }
}
