/*
 * Shows one costume shop item in a slot and lets it be highlighted as selected. Init caches the
 * child widgets by fixed path names and hides the price icon and the sold-out marker. SetData then
 * fills those widgets from a CostumeShopData and from costume and character table rows looked up
 * through it. Clicked tints the slot's own sprite to mark it as selected or not. Init must run
 * before SetData or Clicked, because both use the cached references.
 */
using System;
using UnityEngine;

public class CostumeShopSlot : MonoBehaviour
{
	private int nSlotNum;
	private Transform	 m_transform 	= null;
	private UILabel		 m_nameLabel	= null;
	private UISprite	 m_icon			= null;
	private UISprite	 m_priceIcon	= null;
	private UILabel		 m_priceLabel	= null;
	private GameObject	 m_LimitTerm	= null;
	private UISprite	 m_Rank			= null;
	private UISprite	 m_checkSprie   = null;
    private GameObject   m_CompleteBuy  = null;
	private DateTime	 FreePurchaseTime;
	private bool		 isPackage		= false;
	private bool m_isInit = true;
	
	#region member variable
	//각각의 슬롯 정보
	private CostumeShopData m_CostumeShopData = null;
	#endregion


	public int SlotNum {
		get{ return nSlotNum; }
		set{ nSlotNum = value; }
	}
	
	public CostumeShopData CostumeShopDatas{ 
			get{return m_CostumeShopData;}
			set{m_CostumeShopData = value;}
		}

	#region init
	/// <summary>
	/// Activates the slot and finds its children by fixed names, so every one of these paths must
	/// exist in the slot prefab.
	/// </summary>
	public void Init()
	{
		m_transform 		= this.transform;
		this.gameObject.SetActive(true);
		m_nameLabel 		= m_transform.Find("Name").GetComponent<UILabel>();
		m_icon				= m_transform.Find("Icon").GetComponent<UISprite>();
		m_priceIcon 		= m_transform.Find("Price/Price_Icon").GetComponent<UISprite>();
        NGUITools.SetActive(m_priceIcon.gameObject, false);
		m_priceLabel 		= m_transform.Find("Price/Price_Label").GetComponent<UILabel>();
		m_LimitTerm 		= m_transform.Find("Ribon").gameObject;
		m_Rank				= m_transform.Find("Rank").GetComponent<UISprite>();
		m_checkSprie 		= m_transform.GetComponent<UISprite>();
        m_CompleteBuy       = m_transform.Find("CompleteBuy").gameObject;
        NGUITools.SetActive(m_CompleteBuy, false);
	}

	/// <summary>
	/// Grades above 6 are clamped to 6 before the "Rank0" prefix is added. For example, grade 9
	/// gives "Rank06" and grade 3 gives "Rank03".
	/// </summary>
	private string SetRankImage(int value)
	{
		if(value > 6)
			value = 6;
		string Rank = "Rank0" + value;
		
		return Rank;
	}
	
	/// <summary>
	/// A true argument gives the gold tint (240,210,0) and false gives the grey (100,100,100), even
	/// though the two local names read the other way round.
	/// </summary>
	public void Clicked(bool bClick)
	{
		Color ClickColor   = new Color(100f/255f, 100f/255f, 100f/255f);
		Color NotClickColor = new Color(240f/255f, 210f/255f, 0f/255f);
		
		if(bClick){
			m_checkSprie.color = NotClickColor;
		}else{
			m_checkSprie.color = ClickColor;
		}
	}

    public void SetData(CostumeShopData shopData)
    {
        m_CostumeShopData = shopData;
		// The costume row is found by costumeIdx, and its equipGroupIndex then selects the
		// character row. That character's name, not the costume's, goes into the name label.
		NobTableData.CostumeTableData costumeData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_CostumeShopData.costumeIdx);
		NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(costumeData.equipGroupIndex)  ;
		NobTableData.ShopTableData shopTableData = shopData.tableData;
		m_icon.spriteName = shopTableData.goodsIcon;
		m_icon.MakePixelPerfect();
		// MakePixelPerfect first sizes the icon to its sprite, and these two lines then force it
		// to 128x128 whatever the source size.
		m_icon.width = 128;
		m_icon.height = 128;

        // The sold-out marker is shown exactly when the item is not buyable.
        NGUITools.SetActive(m_CompleteBuy, !shopData.isBuyAble);
		string priceValue = shopTableData.goodsBuyValue.ToString();
		m_nameLabel.text = charData.name ;

        // The currency icon appears only for Ruby prices; other price types show the label alone.
        NGUITools.SetActive(m_priceIcon.gameObject, shopTableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby);
        // Real-money prices get a "¥ " prefix, and on non-Android builds the iOS price field
        // replaces goodsBuyValue. For example, an iOS value of 120 is shown as "¥ 120".
        if(shopTableData.goodsBuyType == NobDefine.ITEM_TYPE.RealMoney)
        {
            priceValue = SDKManager.isAndroid ? Util.CombineString("¥ ", priceValue) : Util.CombineString("¥ ", shopData.tableData.goodsBuyValueiOS.ToString());
        }
		m_priceLabel.text = priceValue;

        // The ribbon is hidden first and then shown only for period types other than NORMAL and
        // Resale.
        NGUITools.SetActive(m_LimitTerm, false);
		if(costumeData.type.Equals(NobDefine.COSTUMESHOP_PERIOD_TYPE.NORMAL)
		   || costumeData.type.Equals(NobDefine.COSTUMESHOP_PERIOD_TYPE.Resale))
        {
			NGUITools.SetActive(m_LimitTerm, false);
		}
        else
        {
			NGUITools.SetActive(m_LimitTerm, true);
		}
		
		//희귀도
		m_Rank.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("NoblessLobby");
		m_Rank.spriteName = SetRankImage(costumeData.grade);
		m_Rank.MakePixelPerfect();
    }
	#endregion
}
