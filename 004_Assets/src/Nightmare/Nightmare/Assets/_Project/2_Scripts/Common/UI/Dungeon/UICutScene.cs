/*
 * Shows a skill cut-scene overlay and plays it as a timed sequence. Init attaches it under a
 * panel, caches its labels, legacy Animation, effect children and texture nodes, loads textures
 * when the zoom texture is unset, and hides the object, so Init must run before StartCutScene.
 * StartCutScene is a coroutine: it sets the name labels, resets scales, plays the animation, turns
 * the effects on after one second and calls Zoom 0.1 seconds later. Zoom starts a blur and two
 * scale tweens, and the second tween's completion calls OnAniFinish, which ends the blur, restores
 * the start scales and hides the overlay.
 */
using UnityEngine;
using System.Collections;
using NobDefine;

public class UICutScene : MonoBehaviour
{
    // 캐릭터 이름  
    private UILabel m_lbName = null;
    
    // 스킬 이름  
    private UILabel m_lbSkillName = null;
    
    /// <summary>
    /// Every RenderQueue under the overlay; each stays hidden until OnAniPosition turns it on.
    /// </summary>
    private RenderQueue[] m_effects = null;

    Animation ani = null;

    #region NGUI Resources
    private GameObject m_textureGroup = null;
    private UITexture m_zoom = null;
    #endregion

    public void Init(Transform parentPanel)
    {
        if(parentPanel != null)
        {
            // Reset local position and scale after reparenting so the overlay sits at the panel
            // origin at unit size.
            this.transform.parent = parentPanel;
            this.transform.localPosition = Vector3.zero;
            this.transform.localScale = Vector3.one;
        }

        this.m_lbName = this.transform.Find("LabelName").GetComponent<UILabel>();
        this.m_lbSkillName = this.transform.Find("LabelSkillName").GetComponent<UILabel>();

        this.ani = this.GetComponent<Animation>();
        // Passing true also collects children that are inactive in the prefab.
        this.m_effects = this.transform.GetComponentsInChildren<RenderQueue>(true);
        for(int i = 0; i < m_effects.Length; i++)
        {
            this.m_effects[i].gameObject.SetActive(false);
        }

        this.m_textureGroup = this.transform.Find("TextureGroup").gameObject;
        this.m_zoom = this.transform.Find("Zoom").GetComponent<UITexture>();

        // Textures are loaded only when the prefab has none assigned. The cut-scene key is the
        // second underscore-separated part of the object name, e.g. a name "CutScene_Hero" gives
        // "Hero" and loads "UITexture/CutScene/Hero_CutScene". A name without an underscore has no
        // second part.
        if(this.m_zoom.mainTexture == null)
        {
            string[] names = this.name.Split('_');
            string cutSceneName = names[1];
            this.transform.Find("Zoom").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load(Util.CombineString(new string[]{"UITexture/CutScene/", "zoom"})) as Texture2D;
            // Re-run the anchors on the zoom node and its children so the layout follows the newly
            // assigned texture.
            UIRect[] rects = this.transform.Find("Zoom").gameObject.GetComponentsInChildren<UIRect>();
            for(int i = 0; i < rects.Length; i++)
            {
                rects[i].UpdateAnchors();
            }
            this.transform.Find("TextureGroup/Texture/TextureShadow").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load(Util.CombineString(new string[]{"UITexture/CutScene/", cutSceneName, "_CutScene"})) as Texture2D;
            this.transform.Find("TextureGroup/Texture/Texture").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load(Util.CombineString(new string[]{"UITexture/CutScene/", cutSceneName, "_CutScene"})) as Texture2D;
            this.transform.Find("Back").GetComponent<UITexture>().mainTexture = ResourcesLoader.Load("UITexture/CutScene/CutSceneBG") as Texture2D;
            // The shadow reuses the texture just loaded for the back.
            this.transform.Find("Back/BackShadow").GetComponent<UITexture>().mainTexture = this.transform.Find("Back").GetComponent<UITexture>().mainTexture;
        }

        // Start hidden; StartCutScene activates the object.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The coroutine waits 3.1 seconds in all. The final 2 seconds cover the zoom tween's 1 s delay
    /// plus its 1 s run, so the caller resumes at about the time OnAniFinish hides the overlay.
    /// </summary>
    public IEnumerator StartCutScene(DungeonSkillData skillData, CharacterBase skillOwner) 
    {
        // Put the start scales back in case an earlier run did not reach OnAniFinish; the zoom
        // texture begins invisible at scale zero.
        this.m_textureGroup.transform.localScale = Vector3.one;
        this.m_zoom.transform.localScale = Vector3.zero;

        if(skillOwner != null)
        {
            // Only the last space-separated word of the character name is shown, e.g. "Red Fire
            // Knight" shows "Knight"; a name with no space is shown whole.
            int lastIdx = skillOwner.CharData.tableData.name.LastIndexOf(" ");
            if(lastIdx < 0)
                this.m_lbName.text = skillOwner.CharData.tableData.name;
            else
            {
                string subs = skillOwner.CharData.tableData.name.Substring(lastIdx+1, skillOwner.CharData.tableData.name.Length - (lastIdx + 1) );
                this.m_lbName.text = subs;
            }
        }

        if(skillData != null)
        {
            m_lbSkillName.text = skillData.skillData.tableData.name;
        }

        // Hide the effects again so they appear only at the one-second mark.
        for(int i = 0; i < m_effects.Length; i++)
        {
            this.m_effects[i].gameObject.SetActive(false);
        }

        this.gameObject.SetActive(true);
        
        // Rewind restarts the clip from its first frame even if it was left part-way.
        ani.Rewind();
        ani.Play();

        yield return new WaitForSeconds(1f);

        this.OnAniPosition();
        
        yield return new WaitForSeconds(0.1f);
        
        Zoom();

        yield return new WaitForSeconds(2f);
    }

    public void OnAniPosition() 
    {
        for(int i = 0; i < m_effects.Length; i++)
        {
            this.m_effects[i].gameObject.SetActive(true);
        }
    }

    public void Zoom()
    {
        // Stop earlier tweens and the legacy animation so nothing else drives these scales while
        // the new tweens run.
        iTween.Stop(this.m_textureGroup);
        iTween.Stop(this.m_zoom.gameObject);
        this.ani.Stop();

        // Starts the blur that OnAniFinish ends.
        DungeonManager.Instance.UIManager.StartBlur(0.9f);

        System.Collections.Hashtable ht_scaleTo = new System.Collections.Hashtable();
        ht_scaleTo.Add("scale", new Vector3(3.0f, 3.0f, 1.0f));
        ht_scaleTo.Add("islocal", true);        
        ht_scaleTo.Add("time", 1.2f);  
        ht_scaleTo.Add("easetype", iTween.EaseType.easeInQuart);  
        // The texture group grows to 3x over 1.2 s with an ease-in curve.
        iTween.ScaleTo(this.m_textureGroup, ht_scaleTo);

        System.Collections.Hashtable ht_scaleTo2 = new System.Collections.Hashtable();
        ht_scaleTo2.Add("scale", new Vector3(20.0f, 20.0f, 1.0f));
        ht_scaleTo2.Add("islocal", true);        
        ht_scaleTo2.Add("delay", 1.0f);        
        ht_scaleTo2.Add("time", 1.0f);  
        ht_scaleTo2.Add("easetype", iTween.EaseType.linear);  
        // The completion callback is sent to this object, so OnAniFinish runs when the 20x zoom
        // tween ends, 2 s after Zoom starts.
        ht_scaleTo2.Add("oncompletetarget", this.gameObject);  
        ht_scaleTo2.Add("oncomplete", "OnAniFinish");  
        iTween.ScaleTo(this.m_zoom.gameObject, ht_scaleTo2);

    }

    /// <summary>
    /// Undoes Zoom: ends the blur, restores both start scales and hides the overlay for the next
    /// run.
    /// </summary>
    public void OnAniFinish()
    {
        DungeonManager.Instance.UIManager.EndBlur();
        this.m_textureGroup.transform.localScale = Vector3.one;
        this.m_zoom.transform.localScale = Vector3.zero;
        this.gameObject.SetActive(false);
    }
}
