/*
 * Plays a frame-by-frame cut-in for a skill. Each frame sets a numbered background sprite and,
 * when a mask texture exists for that frame, clips the skill owner's character sprite with it.
 * Init caches the widgets, preloads masks 1 to 17 and hides the object. ShowRipEffect places the
 * effect by the skill's camera effect type, draws frame 1 and starts UpdateFrame, which advances
 * frames until frame 17 has shown and then hides the object. GetFrameRate reports progress as a
 * number that UISkillNameEffect reads to slide the skill name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobTableData;

public class UIRipEffect : MonoBehaviour
{
    /// <summary>
    /// Each frame stays 0.05s except IMPACT_FRAME, which stays 1s, so the 17 frames last 16 × 0.05
    /// + 1 = 1.8s.
    /// </summary>
    private const float FRAME_DELAY = 0.05f;
    private const int MAX_FRAME = 17;
    private const int IMPACT_FRAME = 9;

    public enum RipEffect_Type : int
    {
        Left = 0,
        Right = 1
    }

    private Transform m_transform;

    private CharacterBase m_curCharacter;
    private int m_curFrame;
    /// <summary>
    /// One mask per frame number, 1 to MAX_FRAME. A null entry (the load gave no Texture2D) makes
    /// Draw hide the character for that frame.
    /// </summary>
    private Dictionary<int, Texture2D> m_maskTextureList;

    private UIPanel m_maskPanel;
    private UISprite m_backSprite;
    private UISprite m_charSprite;

    //==================================
    // public
    //==================================

    public void Init(DungeonManager dungeonManager)
    {
        m_transform = transform;
        m_maskPanel = m_transform.Find("MaskPanel").GetComponent<UIPanel>();
        m_backSprite = m_transform.Find("Background").GetComponent<UISprite>();
        m_charSprite = m_maskPanel.transform.Find("Character").GetComponent<UISprite>();

        m_curFrame = 0;

        LoadMaskTextures();

        SetActive(false);
    }
    
    public void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    //==================================
    // private
    //==================================

    private void LoadMaskTextures()
    {
        m_maskTextureList = new Dictionary<int, Texture2D>();

        for (int i = 1; i <= MAX_FRAME; ++i)
        {
            string path = "UITexture/RipEffect/Mask" + i;
            Texture2D texture = ResourcesLoader.Load(path) as Texture2D;
            m_maskTextureList.Add(i, texture);
        }
    }

    public void ShowRipEffect(DungeonSkillData skillData)
    {
        SetActive(true);
        SetTransform(skillData.skillData.tableData.effectType);

        // The owner is read again on every Draw, so it has to stay valid until the effect ends.
        m_curCharacter = skillData.owner;
        m_curFrame = 1;

        Draw();

        StartCoroutine(UpdateFrame());
    }

    private void SetTransform(DUNGEON_CAM_EFFECT_TYPE effectType)
    {
        // TYPE_1 and TYPE_2 share one placement (x 350, y -45, tilted 12.5°). TYPE_4 goes to the
        // upper left, tilted the other way. Every other type uses the upper-right default. All
        // four placements use scale 0.9.
        if ( effectType.Equals(DUNGEON_CAM_EFFECT_TYPE.TYPE_1) )
        {
            m_transform.localPosition = new Vector3(350f, -45f, 0f);
            m_transform.localRotation = Quaternion.Euler(0f, 0f, 12.5f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
        else if ( effectType.Equals(DUNGEON_CAM_EFFECT_TYPE.TYPE_2) )
        {
            m_transform.localPosition = new Vector3(350f, -45f, 0f);
            m_transform.localRotation = Quaternion.Euler(0f, 0f, 12.5f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
        else if ( effectType.Equals(DUNGEON_CAM_EFFECT_TYPE.TYPE_4) )
        {
            m_transform.localPosition = new Vector3(-350f, 170f, 0f);
            m_transform.localRotation = Quaternion.Euler(0f, 0f, -6f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
        else
        {
            m_transform.localPosition = new Vector3(350f, 240f, 0f);
            m_transform.localRotation = Quaternion.Euler(0f, 0f, 5f);
            m_transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        }
    }

    private void Draw()
    {
        //===== back
        m_backSprite.spriteName = "Frame" + m_curFrame;
        
        // Draw only runs with m_curFrame from 1 to MAX_FRAME, the keys loaded in LoadMaskTextures;
        // any other value would throw here.
        if ( null == m_maskTextureList[m_curFrame] )
        {
            NGUITools.SetActive(m_charSprite.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(m_charSprite.gameObject, true);
            m_maskPanel.clipTexture = m_maskTextureList[m_curFrame];

            //===== char
            m_charSprite.atlas = m_curCharacter.CharData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.None)
                ? Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_RipEffect")
                : Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_RipEffectAwaken");

            m_charSprite.spriteName = m_curCharacter.CharData.tableData.basePath;
        }
    }

    private IEnumerator UpdateFrame()
    {
        while (true)
        {
            // The delay depends on the frame already on screen, so frame 9 stays for 1s before
            // frame 10 is drawn.
            float framdDelay = (m_curFrame == IMPACT_FRAME) ? 1f : FRAME_DELAY;

            yield return new WaitForSeconds(framdDelay);

            bool hasNextFrame = SetNextFrame();

            if (false == hasNextFrame)
            {
                EndEffect();
                break;
            }
        }
    }

    private bool SetNextFrame()
    {
        // After frame 17 the counter becomes 18, nothing is drawn, and the false result makes
        // UpdateFrame end the effect.
        ++m_curFrame;

        if (m_curFrame > MAX_FRAME)
        {
            return false;
        }

        Draw();
        return true;
    }

    private void EndEffect()
    {
        // After this reset GetFrameRate returns 0.
        m_curFrame = 0;
        SetActive(false);
    }

    /// <summary>
    /// Maps the frame to slide progress. Before the impact frame it runs from 0 toward 1 (frame 3
    /// gives 3/9 ≈ 0.33), and it is exactly 1 at frame 9. After that it is 1.2 plus one eighth per
    /// frame (frame 10 gives 1.325, frame 17 gives 2.2), and it is 2 past MAX_FRAME.
    /// </summary>
    public float GetFrameRate()
    {
        if (m_curFrame.Equals(IMPACT_FRAME))
        {
            return 1f;
        }
        else if (m_curFrame > MAX_FRAME)
        {
            return 2f;
        }
        else if (m_curFrame < IMPACT_FRAME)
        {
            return m_curFrame / (float)IMPACT_FRAME;
        }
        else
        {
            return 1f + (m_curFrame - IMPACT_FRAME) / 8f + 0.2f;
        }
    }
}
