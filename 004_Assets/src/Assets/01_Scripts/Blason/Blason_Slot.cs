/*
 * Drives one crest slot inside Popup_Blason. Init must run first: it caches the child widgets
 * under FadeObj, hooks up the strengthen button and creates a hidden effect object. After that,
 * InfoSet can be called any number of times to load a BlasonTableData row and redraw. Draw fills
 * the three material icon/count pairs, the icon, title, stat and success texts, and the star
 * sprite. It also picks the button text, button sprite and dark overlay by comparing the current
 * index with the row's tableIndex. A click hands the row to Popup_Blason.Process_Strengthen, and
 * EffCo shows the effect for effTime seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobTableData;
using NobDefine;
using System.Linq;
using UnityEngine.UI;


public class Blason_Slot : MonoBehaviour
{
	Transform m_Transform;
	Transform m_FadeObj;

	Popup_Blason m_Popup_Blason;

	/// <summary>
	/// Index 0 is the normal button sprite; index 1 is used when Draw computes isLock as true.
	/// </summary>
	readonly string[] btnSpriteName = new[]{
		"BTN_002",
		"BTN_004"
	};

	NoblessButton btn_Strengthen;
	UILabel m_lb_btn_Strengthen;

	GameObject m_NextLabel;

	UILabel m_lb_Title;
	UISprite m_sp_Icon;
	UISprite m_sp_Star;
	UILabel m_lb_Stat;
	/// <summary>
	/// Holds three sprite/label pairs added by Init, and Draw matches them to material table
	/// entries by position, not by key.
	/// </summary>
	Dictionary<UISprite,UILabel> m_Dic_Material_Widget = new Dictionary<UISprite, UILabel>();
	UILabel m_lb_SucessPer;

	GameObject m_DarkObj;
	GameObject m_EffObj;
	/// <summary>
	/// Number of seconds EffCo keeps the effect object active.
	/// </summary>
	readonly float effTime = 2f;

	UISprite m_FadeSprite;

	public void Init(Popup_Blason popup_Blason)
	{
		m_Popup_Blason = popup_Blason;
		m_Transform = transform;
		m_FadeObj = m_Transform.Find("FadeObj").transform;

        btn_Strengthen = m_FadeObj.Find("Btn_Strengthen/btn_Strengthen")
										       .GetComponent<NoblessButton> ();
		btn_Strengthen.setMethod (gameObject, "OnClick_Btn_Strengthen");
		btn_Strengthen.gameObject.SetActive (false);
		m_lb_btn_Strengthen = m_FadeObj.transform.Find ("Btn_Strengthen/Label")
												 .GetComponent<UILabel> ();
		m_lb_btn_Strengthen.gameObject.SetActive (false);

		m_NextLabel = m_FadeObj.transform.Find ("NextLabel").gameObject;
		m_NextLabel.gameObject.SetActive (false);

		m_sp_Icon = m_FadeObj.Find ("Info/sp_MainIconImage")
						     .GetComponent<UISprite> ();
		m_sp_Star = m_FadeObj.Find ("Info/sp_Star")
								 .GetComponent<UISprite> ();
        m_lb_Title = m_FadeObj.Find ("Info/lb_Title")
		                      .GetComponent<UILabel>();
		m_lb_Stat = m_FadeObj.Find ("Info/lb_Stat")
		                     .GetComponent<UILabel>();
        
		// Relies on children named sp_Need_1..3 and lb_Need_value_1..3; if one is missing, Find
		// returns null and the GetComponent call throws.
		for(int i=1; i<=3; i++)
		{
            m_Dic_Material_Widget.Add(m_FadeObj.Find("Info/sp_Need_" + i.ToString())
				.GetComponent<UISprite>()
				, m_FadeObj.Find("Info/lb_Need_value_" + i.ToString())
				.GetComponent<UILabel>()
			);
		}

		m_lb_SucessPer = m_FadeObj.Find ("Info/lb_SucessPer")
									  .GetComponent<UILabel>();

		m_DarkObj = m_Transform.Find ("Dark").gameObject;
		m_DarkObj.SetActive (false);

		m_FadeSprite = m_FadeObj.GetComponent<UISprite> ();
		m_FadeSprite.alpha = 1;

		// The effect prefab is created once per slot and parented under FadeObj at unit scale and
		// zero offset, so it follows the slot; it stays hidden until EffCo runs.
		var bundle = ResourcesLoader.Load ("UI/Effect/Blason_Develop");
        var g = bundle as GameObject;
        m_EffObj = GameObject.Instantiate(g) as GameObject;

        m_EffObj.SetActive (false);
		m_EffObj.transform.parent = m_FadeObj;
		m_EffObj.transform.localScale = Vector3.one;
		m_EffObj.transform.localPosition = Vector3.zero;

		UIParticle uiParticle = m_EffObj.transform.Find ("end").GetComponent<UIParticle> ();
		if (uiParticle != null)
		{
			// Sets the particle's back widget to the popup's NoTouch child, so that child must
			// exist under m_NoTouchObj.
			uiParticle.BackWidget = m_Popup_Blason.m_NoTouchObj.transform.Find("NoTouch").GetComponent<UIWidget>();
		}
	}

	/// <summary>
	/// When isBtnInActive is true, the button and its label are hidden and NextLabel is shown
	/// instead. ResetInfo runs before Draw so that a reused slot starts fully opaque with the
	/// effect hidden.
	/// </summary>
	public void InfoSet(BlasonTableData blasonTable, int curIdx, bool isBtnInActive, Popup_Blason.ORIGIN_GRADE originGrade)
	{
		tableData = blasonTable;
		m_CurBlasonIdx = curIdx;

		btn_Strengthen.gameObject.SetActive (!isBtnInActive);
		m_lb_btn_Strengthen.gameObject.SetActive (!isBtnInActive);
		m_NextLabel.gameObject.SetActive (isBtnInActive);

		m_OriginGrade = originGrade;

		ResetInfo ();
		Draw ();
	}

	void ResetInfo()
	{
		m_FadeSprite.alpha = 1;
		m_EffObj.SetActive (false);

		StopCoroutine (EffCo ());
	}

	void Draw()
	{
		Debuger.Log ("Draw m_CurBlasonIdx   " + m_CurBlasonIdx);
		if (tableData != null)
		{
            // Grades up to FOUR read Blason_Normal_Mat_Dic and higher grades read
            // Blason_Legend_Mat_Dic. The chosen dictionary needs at least three entries, because i
            // runs over every widget pair.
            if (m_OriginGrade <= Popup_Blason.ORIGIN_GRADE.FOUR)
            {
                for (int i = 0; i < m_Dic_Material_Widget.Count; i++)
                {
                    m_Dic_Material_Widget.ToList()[i].Key.spriteName = Util.GetItemIconByItemType(tableData.Blason_Normal_Mat_Dic.ToList()[i].Key);
                    m_Dic_Material_Widget.ToList()[i].Value.text = Util.NumToCommaStr(tableData.Blason_Normal_Mat_Dic.ToList()[i].Value);

                }
            }
            else
            {
                for (int i = 0; i < m_Dic_Material_Widget.Count; i++)
                {
                    m_Dic_Material_Widget.ToList()[i].Key.spriteName = Util.GetItemIconByItemType(tableData.Blason_Legend_Mat_Dic.ToList()[i].Key);
                    m_Dic_Material_Widget.ToList()[i].Value.text = Util.NumToCommaStr(tableData.Blason_Legend_Mat_Dic.ToList()[i].Value);
                }
            }
            
			m_sp_Icon.spriteName = tableData.Blason_Icon;
			m_lb_Title.text = LanguageManager.GetText (tableData.Blason_Name);
			// Blason_Value is scaled by 100 before formatting, so 0.5 is passed as 50; Blason_Prob
			// below is scaled the same way.
			m_lb_Stat.text = string.Format (LanguageManager.GetText (StatusToString (tableData.Blason_Status)),
				                (tableData.Blason_Value * 100));
			m_lb_SucessPer.text = string.Format (LanguageManager.GetText ("Blason_7"),
				(tableData.Blason_Prob * 100));

			// Grade 3 gives the sprite BlasonStar_3, and MakePixelPerfect then resizes the sprite
			// to that image's native size.
			m_sp_Star.spriteName = "BlasonStar_" + tableData.Blason_Grade.ToString();
			m_sp_Star.MakePixelPerfect ();

			// A current index of 0 never locks. Otherwise the slot locks once the current index
			// has reached this row: with current 3, tableIndex 2 or 3 gives true and tableIndex 4
			// gives false.
			var isLock = (m_CurBlasonIdx != 0 && (m_CurBlasonIdx >= tableData.tableIndex))
				? true : false;

			// 버튼 설정.
			m_lb_btn_Strengthen.text = (isLock == true)
				? LanguageManager.GetText ("Blason_8")
				: LanguageManager.GetText ("UiText_656");
			
			var buttonWidge = btn_Strengthen.transform.GetComponent<UISprite> ();
			buttonWidge.spriteName = (isLock == true)
				? btnSpriteName [1]
				: btnSpriteName [0];

			m_DarkObj.SetActive (isLock);
		}
		else
		{
			// With no row, only the dark overlay is cleared; the texts and icons keep whatever was
			// drawn before.
			m_DarkObj.SetActive (false);
		}

	}

	void OnClick_Btn_Strengthen()
	{
		// 강화 버튼 클릭.
		
		m_Popup_Blason.Process_Strengthen (tableData);
	}

	/// <summary>
	/// Public so a caller can run it with StartCoroutine; it shows the effect for effTime seconds
	/// and then hides it again.
	/// </summary>
	public IEnumerator EffCo()
	{
		m_EffObj.SetActive (true);
		yield return new WaitForSeconds (effTime);
		m_EffObj.SetActive (false);
	}

	string StatusToString(CHAR_STAT_TYPE status)
	{
		// Any stat type other than the five listed returns an empty key.
		string statusTitle = string.Empty;

		switch (status)
		{
		case CHAR_STAT_TYPE.IncreaseAtk:
            statusTitle = "Blason_2";
			break;

		case CHAR_STAT_TYPE.IncreaseDef:
            statusTitle = "Blason_3";
			break;

		case CHAR_STAT_TYPE.IncreaseHP:
            statusTitle = "Blason_4";
			break;

		case CHAR_STAT_TYPE.IncreaseSkillDamage:
            statusTitle = "Blason_5";
			break;

        case CHAR_STAT_TYPE.DecreaseSkillDamage:
            statusTitle = "Blason_6";
            break;
		}

		return statusTitle;
	}

	int m_CurBlasonIdx;
	BlasonTableData tableData;
	Popup_Blason.ORIGIN_GRADE m_OriginGrade;
}
