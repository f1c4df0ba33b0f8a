/*
 * Draws one story stage entry and reports clicks on it. Init sets the panel depth, caches child
 * widgets and wires the Cover button to OnClickItem, which passes this renderer to the stored
 * callback. SetData stores the map row, the enabled flag and the star count, then Draw tints the
 * entry, writes the stage label and stars, and chooses and offsets the background. Draw also shows
 * boss art. Init must run before SetData, because Draw uses the cached widgets.
 */
using UnityEngine;
using noblesse;
using ClientCommon;
using System;
using static noblesse.Define;
using static noblesse.Packet;
using NetWork;

public class StoryStageItemRenderer : MonoBehaviour
{
    UIButtonMessage m_btn;
    GameObject m_TweenGroup;
    UISprite m_bg;
    UITexture m_BossImage;
    UITexture m_BossImageShadow;
    GameObject m_BossIcon;
    Transform m_stars;
    UILabel m_lbStageIdx;

    Action<StoryStageItemRenderer> m_action;

    int m_starsCnt;
    /// <summary>
    /// Added to the depth given to Init.
    /// </summary>
    int default_depth = 6;
    /// <summary>
    /// Horizontal step per offset count for the background position.
    /// </summary>
    int default_bg_offset = 150;
    bool m_isEnable;
    NobTableData.MapInfoData m_mapInfo;

    public bool isSelectable
    {
        get
        {
            return m_isEnable;
        }
    }

    public NobTableData.MapInfoData MapInfo
    {
        get
        {
            return m_mapInfo;
        }
    }

    public void Init(Action<StoryStageItemRenderer> action, int depth)
    {
        // For example, depth 10 gives a panel depth of 16.
        GetComponent<UIPanel>().depth = depth + default_depth;
        m_action = action;
        m_btn = transform.Find("Cover").GetComponent<UIButtonMessage>();
        m_btn.target = this.gameObject;
        m_btn.functionName = "OnClickItem";
        m_BossImageShadow = transform.Find("BossImageShadow").GetComponent<UITexture>();
        m_TweenGroup = transform.Find("TweenGroup").gameObject;
        m_bg = m_TweenGroup.transform.Find("BG").GetComponent<UISprite>();
        m_BossImage = m_TweenGroup.transform.Find("BossImage").GetComponent<UITexture>();
        m_lbStageIdx = m_TweenGroup.transform.Find("Label").GetComponent<UILabel>();
        m_BossIcon = m_TweenGroup.transform.Find("BossIcon").gameObject;
        m_BossImage.mainTexture = null;
        m_BossImageShadow.mainTexture = null;
        m_BossIcon.SetActive(false);
        m_stars = m_TweenGroup.transform.Find("stars");
        SetStars(0);
    }

    public void SetData(NobTableData.MapInfoData info, bool in_isEnable, int offsetCnt, int starCnt)
    {
        this.m_isEnable = in_isEnable;
        this.m_starsCnt = starCnt;
        this.m_mapInfo = info;

        Draw(offsetCnt);
    }

    private void Draw(int offsetCnt)
    {
        // Disabled entries turn off the button, so OnClickItem cannot fire for them.
        m_btn.enabled = this.m_isEnable;

        UIWidget[] widgets = m_TweenGroup.GetComponentsInChildren<UIWidget>(true);

        for (int i = 0; i < widgets.Length; i++)
        {
            // Each TweenGroup widget fades over 0.2 seconds to white when enabled or to dark grey
            // when disabled.
            TweenColor.Begin(widgets[i].gameObject, 0.2f, (m_isEnable) ? Color.white : new Color(0.2f, 0.2f, 0.2f));
        }

        // For example, group 2 and stage 5 give "2 - 5".
        m_lbStageIdx.text = Util.CombineString(new string[] { m_mapInfo.groupIndex.ToString(), " - ", m_mapInfo.stageIndex.ToString() });
        SetStars(m_starsCnt);

        // The part of sceneName after the first underscore must parse as an int, or int.Parse
        // throws. Values of 8 and above pick the atlas with the "1" suffix.
        int bgIdx = int.Parse(m_mapInfo.sceneName.Split('_')[1]);
        m_bg.spriteName = Util.CombineString(new string[] { "StageIconBig_", bgIdx.ToString() });
        m_bg.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_StageSelectBackground" + ((bgIdx >= 8) ? "1" : string.Empty));
        Vector3 bgPosition = Vector3.zero;
        // The background shifts left by offsetCnt steps plus half a step; with integer division,
        // offset 0 gives -75 and offset 2 gives -375.
        bgPosition.x = -(offsetCnt * default_bg_offset + default_bg_offset / 2);
        m_bg.transform.localPosition = bgPosition;

        if (m_mapInfo.showBossIcon)
        {
            string bossPath = string.Empty;
            NobTableData.MonsterData monData = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(m_mapInfo.BossIndex);
            // The boss art path comes from the boss monster's character row, and it is empty when
            // no monster row exists.
            bossPath = (monData == null) ? string.Empty : Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monData.charIndex).basePath;
            if (!string.IsNullOrEmpty(bossPath))
            {
                Texture2D tex = ResourcesLoader.Load("UITexture/Character/" + bossPath) as Texture2D;
                m_BossImage.mainTexture = tex;
                m_BossImageShadow.mainTexture = tex;
                m_BossIcon.SetActive(true);
            }
        }
        else
        {
            m_BossImage.mainTexture = null;
            m_BossImageShadow.mainTexture = null;
            m_BossIcon.SetActive(false);
        }
    }

    /// <summary>
    /// The stage-select sound plays only when a callback is set.
    /// </summary>
    void OnClickItem()
    {
        if (m_action != null)
        {
            m_action.Invoke(this);
            Singleton<SoundManager>.Instance.PlayUISound("ui_stageselect");
        }
        else
        {
            Debuger.Log("not found callback");
        }
    }

    public void SetStars(int cnt)
    {
        m_starsCnt = cnt;
        // Exactly three stars are drawn; indices below the count use STAR01 and the rest use
        // STAR02. For example, a count of 2 lights stars 0 and 1.
        for (int i = 0; i < 3; i++)
        {
            int starSpriteIdx = (i < m_starsCnt) ? 1 : 2;
            m_stars.Find("star " + i).GetComponent<UISprite>().spriteName = Util.CombineString(new string[] { "STAR0", starSpriteIdx.ToString() });
        }
    }

    void OnDestroy()
    {
        // The callback is released so a destroyed entry holds no reference to its owner.
        m_action = null;
    }
}
