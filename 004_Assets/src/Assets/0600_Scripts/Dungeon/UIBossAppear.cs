/*
 * Plays the boss entrance banner. Init caches the face textures, labels and Animation from fixed
 * child paths and hides the object. Show fills in the boss portrait, short name and line of
 * dialogue, plays the entrance clip and a sound. OnFinishEffect hides the banner and tells
 * DungeonManager the entrance is finished.
 */
using protocol.game;
using UnityEngine;
using System;

/// <summary>
/// DungeonScene.
/// </summary>
public class UIBossAppear : MonoBehaviour
{
	private CharData m_charData;
	private UITexture m_face;
	private UITexture m_faceBack;

	private UILabel m_lbName;
	private UILabel m_lbDialog;
	private Animation ani;

	private void OnDestroy()
	{
		m_charData = null;
		m_face = null;
		m_faceBack = null;
		ani = null;
		m_lbDialog = null;
		m_lbName = null;
	}

	public void Init()
	{
		m_face = transform.Find("FaceObject/Face").GetComponent<UITexture>();
		m_faceBack = transform.Find("FaceObject/FaceBack").GetComponent<UITexture>();

		m_lbName = transform.Find("LabelName").GetComponent<UILabel>();
		m_lbDialog = transform.Find("Dialog/Label").GetComponent<UILabel>();

		ani = GetComponent<Animation>();

		NGUITools.SetActive(transform.gameObject, false);
	}

	public void Show(CharData charData)
	{
		m_charData = charData;

		m_face.mainTexture = ResourcesLoader.Load("UITexture/Character/" + m_charData.tableData.basePath) as Texture2D;
		// The back face layer reuses the front texture.
		m_faceBack.mainTexture = m_face.mainTexture;

		// 마지막 띄어쓰기 후 텍스트 추출
		string name = m_charData.tableData.name;
		// Only the text after the last space is shown. For example, "Ancient Fire Dragon" shows
		// "Dragon", a name with no space is shown whole, and a trailing space leaves the label
		// empty.
		int index = name.LastIndexOf(" ");
		if (index < 0)
		{
			m_lbName.text = name;
		}
		else
		{
			string text = name.Substring(index + 1, name.Length - (index + 1));
			m_lbName.text = text;
		}

		m_lbDialog.text = m_charData.tableData.bossMent;

		NGUITools.SetActive(transform.gameObject, true);
		ani.Play("Dungeon_UI_BossAppear");

		Singleton<SoundManager>.Instance.PlayUISound("ui_boss", 0f, 1f);
	}

	private void Show()
	{

	}

	public void OnFinishEffect()
	{
		// The banner is hidden and the manager notified only when a DungeonManager instance
		// exists. Otherwise the banner stays visible.
		if (DungeonManager.Instance != null)
		{
			NGUITools.SetActive(this.transform.gameObject, false);
			DungeonManager.Instance.EndBossAppearEffect();
		}
	}
}
