/*
 * Controls one dungeon icon on the world boss map: its clear mark, its button and collider state,
 * and a pulsing selection glow. The boss icon also has a fade-in and a progress label. Init must
 * run before the other methods, and the boss-only label and colour tween are cached only when
 * DungeonType is WORLD_BOSS.
 */
using UnityEngine;

using NobDefine;
using NobTimer;

// 월드보스 맵 던전 아이콘 
public class WorldBossMapDungeonIcon : MonoBehaviour
{
    public WORLDBOSS_DUNGE0N_TYPE DungeonType;

    BoxCollider col;  
    Transform   m_Transform;  
	public NoblessButton 	     m_Btn;

    UILabel m_BossProgressLabel;

	UISprite m_t_SeclectEff;
	
	TweenAlpha ta;

	GameObject m_t_CompletClear;

    TweenColor tc;

    public void Init()
    {  
        m_Transform	    = transform;
		col 		    = m_Transform.GetComponent< BoxCollider >();
		m_Btn 		    = m_Transform.GetComponent< NoblessButton >();
		m_t_SeclectEff 	= m_Transform.Find("SeclectEff").GetComponent<UISprite>();
        ta              = m_t_SeclectEff.GetComponent<TweenAlpha>();
	    m_t_CompletClear= m_Transform.Find("Clear").gameObject;

        SetDungeonComplete( false );

        if ( DungeonType == WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS )
        {
            m_BossProgressLabel = m_Transform.Find("ProgressLabel").GetComponent<UILabel>();
            tc = m_Transform.GetComponent<TweenColor>();
            SetActive( false );
            NGUITools.SetActive(m_BossProgressLabel.gameObject, true);
        }

        SetSelectDungoen( false );
    }

	public void SetDungeonComplete( bool complete )
	{
        // The boss icon has no cleared state, so completion calls leave it alone.
        if (DungeonType == WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS)
        {
            return;
        }

		NGUITools.SetActive (m_t_CompletClear, complete );
		NGUITools.SetActive(m_t_SeclectEff.gameObject, true);
		// A completed dungeon's button and collider are disabled so it no longer takes clicks.
		m_Btn.setState( !complete );
        m_Btn.enabled = !complete;
        col.enabled = !complete;
        SetSelectTween();
 	}

    public void SetBossDungeon()
    {
        Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungeonType = WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS;
        
        SetColorTween();
        SetActive( true );

        NGUITools.SetActive(m_t_CompletClear, false);
        NGUITools.SetActive(m_BossProgressLabel.gameObject, true);
        NGUITools.SetActive(m_t_SeclectEff.gameObject, true);
        SetSelectDungoen(true);

        // The text is the boss entry of the progress dictionary plus a percent sign. A missing key
        // throws KeyNotFoundException.
        m_BossProgressLabel.text = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungeonProgress[WORLDBOSS_DUNGE0N_TYPE.WORLD_BOSS] + "%";

        m_Btn.setState( true);
        m_Btn.enabled = true;
        col.enabled = true;

        SetSelectTween();
    }

    public void SetActive(bool b)
    {
        NGUITools.SetActive(this.gameObject, b);
    }

    public void SetSelectDungoen( bool b)
    {
    }

    void SetColorTween()
    {
        // Sets a one-second, play-once fade from transparent to opaque white.
        tc.from = new Color(1f, 1f, 1f, 0f);
        tc.to = new Color(1f, 1f, 1f, 1f);
        tc.style = UITweener.Style.Once;
        tc.duration = 1f;
    }

    void SetSelectTween()
    {  
        // The random delay and duration keep the icons' glows pulsing out of step between 0.1 and
        // full alpha.
        ta.delay = UnityEngine.Random.Range(0f, 0.7f);
        ta.from = 0.1f;
        ta.to = 1f;
        ta.style = UITweener.Style.PingPong;
        ta.duration = UnityEngine.Random.Range(1.1f, 1.3f);
    }
}
