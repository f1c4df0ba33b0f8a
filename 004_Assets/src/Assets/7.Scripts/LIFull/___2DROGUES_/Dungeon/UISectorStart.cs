/*
 * Sector-start banner. Show activates it, rewinds it and plays the "Dungeon_UI_SectorStart" clip,
 * loading it from resources the first time, with the sector number in both count labels.
 * ShowSequence separately steps the sprite through SectorStart_1 to SectorStart_11, then hides
 * everything and tells DungeonManager the effect has finished.
 */
using System.Collections;
using UnityEngine;

public class UISectorStart : MonoBehaviour
{
	private UILabel m_lbCnt;

	private UILabel m_lbCntShadow;

	private Animation ani;

	private UISprite m_sprite;

	public void Init()
	{
		m_lbCnt = base.transform.Find("SectorCount").GetComponent<UILabel>();
		m_lbCntShadow = base.transform.Find("SectorCount/Shadow").GetComponent<UILabel>();
		m_sprite = base.transform.Find("Sprite").GetComponent<UISprite>();
		ani = GetComponent<Animation>();
		// Init must run before Show, because it caches every reference that the other methods use.
		base.transform.gameObject.SetActive(false);
	}

	public void Show(int curSector, int maxSector)
	{
		m_sprite.gameObject.SetActive(false);
		base.transform.gameObject.SetActive(true);
		ani.Rewind();
		StartCoroutine(StartEffect(curSector));
	}

	private IEnumerator StartEffect(int curSector)
	{
		if (ani.GetClip("Dungeon_UI_SectorStart") == null)
		{
			ani.AddClip(ResourcesLoader.Load("Animation/Dungeon_UI_SectorStart") as AnimationClip, "Dungeon_UI_SectorStart");
		}
		ani.Play("Dungeon_UI_SectorStart");
		m_lbCnt.text = curSector.ToString();
		m_lbCntShadow.text = curSector.ToString();
		yield break;
	}

	public void ShowSequence()
	{
		StartCoroutine(StartDraw());
	}

	public IEnumerator StartDraw()
	{
		m_sprite.gameObject.SetActive(true);
		float time = 0.01f;
		float delay = 0.75f;
		// Each frame waits 0.01 s, with an extra 0.75 s after the seventh frame (i == 6), so the
		// sequence lasts about 0.86 s plus frame rounding.
		for (int i = 0; i < 11; i++)
		{
			m_sprite.spriteName = "SectorStart_" + (i + 1);
			yield return new WaitForSeconds(time);
			if (i == 6)
			{
				yield return new WaitForSeconds(delay);
			}
		}
		m_sprite.spriteName = string.Empty;
		OnFinishEffect();
		yield break;
	}

	public void OnFinishEffect()
	{
		m_sprite.gameObject.SetActive(false);
		NGUITools.SetActive(base.transform.gameObject, false);
		if (DungeonManager.Instance != null)
		{
			DungeonManager.Instance.OnFinishSectorStartEffect();
		}
	}
}
