/*
 * Drives one gacha card that starts face down and is later revealed. Init looks up the cover and
 * back sprites, the character and item info panels, and four optional effect groups, each with
 * numbered grade variants, then closes the cover. SetData fills either the character panel or the
 * item panel, and SetCardBackImage turns a grade value into sprite names and the visible effect
 * variant in each group. OpenCover acts only after outside code sets isShowable to true: it plays
 * a scale tween, shows the matching info panel and the click effects, and raises OnClickCover.
 * Init must run before any other call, because the other methods dereference the fields it fills.
 */
using UnityEngine;
using System.Collections.Generic;

public class GachaItemRenderer : MonoBehaviour
{
	GachaInfoChar m_infoChar;
	GachaInfoItem m_infoItem;

	UISprite m_spCover;
	UISprite m_trBack;

	/// <summary>
	/// Each list holds the "Grade (i)" children of its group in index order. A missing child is
	/// stored as null so that the indexes still match the grade index chosen in SetCardBackImage.
	/// </summary>
	List<GameObject> m_listEffect_MoveTrail = new List<GameObject>();
	List<GameObject> m_listEffect_wait = new List<GameObject>();
	List<GameObject> m_listEffect_Click = new List<GameObject>();
	List<GameObject> m_listEffect_Ani = new List<GameObject>();

	GameObject m_effGroup_MoveTrail;
	GameObject m_effGroup_wait;
	GameObject m_effGroup_Click;
	GameObject m_effGroup_Ani;

	/// <summary>
	/// Set by the SetData overloads so that OpenCover knows whether to show the item panel or the
	/// character panel.
	/// </summary>
	bool isItem = false;
	/// <summary>
	/// True for grade values of 5 or more. It selects variant 1 of the trail, click and animation
	/// effects.
	/// </summary>
	bool isHighItem = false;

	/// <summary>
	/// CloseCover resets this to false, and OpenCover does nothing while it stays false.
	/// </summary>
	public bool isShowable = false;

	/// <summary>
	/// Captured at the end of Init and used as the tween target. For a scale of (1,1,1), OpenCover
	/// grows the card from 0.75 back to 1.
	/// </summary>
	Vector3 defaultSize;

	public System.Action OnClickCover;

	public void Init ()
	{
		m_spCover = transform.Find ("Cover").GetComponent<UISprite> ();
		m_trBack = transform.Find ("Back").GetComponent<UISprite> ();

		m_infoChar = transform.Find ("InfoChar").GetComponent<GachaInfoChar> ();
		m_infoChar.Init();

		m_infoItem = transform.Find ("InfoItem").GetComponent<GachaInfoItem> ();
		m_infoItem.Init();

		Transform get = transform.Find("Movegroup");
		if(get != null)
		{
			m_effGroup_MoveTrail = get.gameObject;
			// The trail, click and animation groups have two variants each. The wait group, found
			// below, has three.
			for(int i = 0;i < 2;++i)
			{
				Transform find = get.transform.Find("Grade ("+ i +")");
				m_listEffect_MoveTrail.Add(find == null ? null : find.gameObject);
			}
		}
		get = transform.Find("WaitGroup");
		if(get != null)
		{
			m_effGroup_wait = get.gameObject;
			for(int i = 0;i < 3;++i)
			{
				Transform find = get.transform.Find("Grade ("+ i +")");
				m_listEffect_wait.Add(find == null ? null : find.gameObject);
			}
		}
		get = transform.Find("Clickgroup");
		if(get != null)
		{
			m_effGroup_Click = get.gameObject;
			for(int i = 0;i < 2;++i)
			{
				Transform find = get.transform.Find("Grade ("+ i +")");
				m_listEffect_Click.Add(find == null ? null : find.gameObject);
			}
		}
		get = transform.Find("AniEffectGroup");
		if(get != null)
		{
			m_effGroup_Ani = get.gameObject;
			for(int i = 0;i < 2;++i)
			{
				Transform find = get.transform.Find("Grade ("+ i +")");
				m_listEffect_Ani.Add(find == null ? null : find.gameObject);
			}
		}
		
		AssetBundles.UtilityExt.ReAssignShader(gameObject);
		
		// Taken after setup so that later tweens always return the card to its prefab scale.
		defaultSize = transform.localScale;

		// Leaves the card face down with isShowable false, ready for SetData.
		CloseCover ();
	}

	public void OnDestroy()
	{
		OnClickCover = null;
	}

	public void CloseCover ()
	{
		m_infoChar.gameObject.SetActive (false);
		m_infoItem.gameObject.SetActive (false);

		m_spCover.gameObject.SetActive (true);
		// Each effect group is optional, so each one is null-checked. The wait group is not hidden
		// here, and SetCardBackImage switches it on.
		if(m_effGroup_MoveTrail != null)
		{
			m_effGroup_MoveTrail.SetActive (false);
		}
		if(m_effGroup_Click != null)
		{
			m_effGroup_Click.SetActive (false);
		}
		if(m_effGroup_Ani != null)
		{
			m_effGroup_Ani.SetActive (false);
		}

		isShowable = false;
	}

	public void OpenCover()
	{
		if (isShowable == true)
		{
            // TweenScale.Begin creates or reuses the tween. Its 0.2-second duration is then
            // replaced with 0.3 seconds, and the start scale is set to 75% of the default size so
            // the card pops up from a smaller size.
            TweenScale tween = TweenScale.Begin(this.gameObject, 0.2f, defaultSize);
            tween.duration = 0.3f;
            tween.delay = 0f;
            tween.from = defaultSize * 0.75f;
            tween.to = defaultSize;
            
            m_infoChar.gameObject.SetActive (!isItem);
            m_infoItem.gameObject.SetActive (isItem);
			
			m_spCover.gameObject.SetActive (false);

			// Which click variant is visible was already chosen in SetCardBackImage. This step
			// only activates the group.
			if(m_effGroup_Click != null)
			{
				m_effGroup_Click.gameObject.SetActive (true);
			}

			if (OnClickCover != null)
			{
				OnClickCover.Invoke ();
			}
		}
	}

	public void SetData (NobTableData.CharTableData data)
	{
		m_infoChar.SetData (data);
		m_infoChar.gameObject.SetActive (true);
		m_infoItem.gameObject.SetActive (false);

		// The character table's value field is used as the grade.
		SetCardBackImage (data.value);

		isItem = false;
	}

	public void SetData (ItemData data)
	{
		m_infoItem.SetData (data);
		m_infoChar.gameObject.SetActive (false);
		m_infoItem.gameObject.SetActive (true);

		SetCardBackImage ((int)data.tableData.grade);

		isItem = true;
	}

	/// <summary>
	/// Maps a grade value to card art and effect variants. Values below 4 use Silver, 4 and 5 use
	/// Gold, and 6 or more use Platinum. For example, 5 gives "Nobless_Gold_Back" for the cover,
	/// variant 1 for the trail, click and animation effects, and wait variant 2.
	/// </summary>
	void SetCardBackImage (int val)
	{
		string backName = "Nobless_Silver_";

		if(val < 4)
		{			
			backName = "Nobless_Silver_";
		}
		else if(val >= 4 && val < 6)
		{
			backName = "Nobless_Gold_";
		}
		else
		{
			backName = "Nobless_Platinum_";
		}

		// The high-grade threshold is 5, not the Gold threshold of 4. A value of 4 therefore shows
		// Gold art with the low-grade variant 0 effects.
		isHighItem = (val < 5 ? false : true);
			
		m_spCover.spriteName = backName + "Back";
		m_trBack.spriteName = backName + "Front";

		int showTailIndex = (isHighItem? 1 : 0);

		if(m_effGroup_MoveTrail != null)
		{
			for(int i = 0;i < m_listEffect_MoveTrail.Count;++i)
			{
				if(m_listEffect_MoveTrail[i] != null)
				{
					m_listEffect_MoveTrail[i].SetActive( showTailIndex == i );
				}
			}
		}

		// The wait variant has its own three-way split: 0 below 4, 1 for exactly 4, and 2 above 4.
		int showIndex = 0;
		if(val == 4)						showIndex = 1;
		else if(val > 4)					showIndex = 2;

		if(m_effGroup_wait != null)
		{
			for(int i = 0;i < m_listEffect_wait.Count;++i)
			{
				if(m_listEffect_wait[i] != null)
				{
					m_listEffect_wait[i].SetActive( showIndex == i );
				}
			}
		}

		if(m_effGroup_Click != null)
		{
			for(int i = 0;i < m_listEffect_Click.Count;++i)
			{
				if(m_listEffect_Click[i] != null)
				{
					m_listEffect_Click[i].SetActive( showTailIndex == i );
				}
			}
		}
		if(m_effGroup_Ani != null)
		{
			for(int i = 0;i < m_listEffect_Ani.Count;++i)
			{
				if(m_listEffect_Ani[i] != null)
				{
					m_listEffect_Ani[i].SetActive( showTailIndex == i );
				}
			}
		}

		// Activated after the variant is chosen so that only the selected wait effect appears.
		if(m_effGroup_wait != null)
		{
			m_effGroup_wait.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// True while the card is still face down, since OpenCover hides the cover and CloseCover shows
	/// it.
	/// </summary>
	public bool isShowCover ()
	{
		return m_spCover.gameObject.activeSelf;
	}
}
