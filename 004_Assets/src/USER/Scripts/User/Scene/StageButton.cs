/*
 * Stage button view: Init caches the label, the optional dialog label, the button and the star
 * sprites, and shows the stage index as the label text. SetStars and DrawBossDialog update those
 * widgets later.
 */
using UnityEngine;

public class StageButton : MonoBehaviour
{
	private UILabel m_lbStageName;

	private Transform m_tStar;

	private UISprite[] m_spStars;

	private UILabel m_lbDialog;

	private UIButton m_btn;

	private int m_index;

	public UIButton btn
	{
		get
		{
			return this.m_btn;
		}
	}

	public int index
	{
		get
		{
			return this.m_index;
		}
	}

	public void Init(int idx)
	{
		this.m_lbStageName = base.transform.Find("Label").GetComponent<UILabel>();
		Transform transform = base.transform.Find("lbDialog");
		if (null != transform)
		{
			this.m_lbDialog = transform.GetComponent<UILabel>();
		}
		this.m_btn = base.GetComponent<UIButton>();
		this.m_tStar = base.transform.Find("stars");
		this.m_spStars = this.m_tStar.GetComponentsInChildren<UISprite>();
		this.m_index = idx;
		// Appending an empty string just shows the index as text, e.g. 3 becomes "3".
		this.m_lbStageName.text = Util.CombineString(new string[]
		{
			index.ToString(),
			string.Empty
		});
	}

	public void SetStars(int cnt)
	{
		for (int i = 0; i < this.m_spStars.Length; i++)
		{
			UISprite uISprite = this.m_spStars[i];
			// Shows the first cnt stars: with three sprites, cnt 2 shows two, 0 or less shows
			// none, and 5 shows all three.
			uISprite.gameObject.SetActive(i < cnt);
		}
	}

	public void DrawBossDialog(string str)
	{
		// Does nothing when the button has no lbDialog child.
		if (null != this.m_lbDialog)
		{
			this.m_lbDialog.text = str;
		}
	}
}
