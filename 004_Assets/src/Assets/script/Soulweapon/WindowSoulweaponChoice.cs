/*
 * Lets the player pick one item from a choice-type present. Draw turns the present's ChoiceDic
 * entry into ItemData rows in a scroll list, and a click on a row makes it the selected slot and
 * fills the detail slot and labels. The Select button confirms through a two-button message box.
 * SetSelectPresentInfoData must be called before Draw, which dereferences the stored present. On
 * confirmation ProcessSelect closes the window, reserves the Present UI and asks the present to
 * grant the chosen item's table index.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class WindowSoulweaponChoice : WindowBase
{
	[HideInInspector] public ItemScrollView		m_ItemScrollList;
	private PresentInfoData m_selectedPresentData;

    private SlotData m_SelectedSlot = new SlotData();
    private LightWeightSlot m_LightWeightSlot;
    private SubweaponItemInfoLabelGroup m_LabelGroup;
    private Transform m_transform;
    private NoblessButton m_btnSelect;

	private int m_selectedSlotDataIndex = 0;

    /// <summary>
    /// Setting the slot also caches its item's dataIndex (0 when the slot or its item is null),
    /// which SelectedSlotDataIndex exposes.
    /// </summary>
    public SlotData SelectedSlot
    {
        get { return m_SelectedSlot; }
        set
        {
            m_SelectedSlot = value;

            if (m_SelectedSlot != null && m_SelectedSlot.GetItemData() != null)
                m_selectedSlotDataIndex = m_SelectedSlot.GetItemData().dataIndex;
            else
                m_selectedSlotDataIndex = 0;
        }
    }

	public int SelectedSlotDataIndex
    {
		get { return m_selectedSlotDataIndex; }
    }

	//==================================================================================================

	public override void UiInit()
	{
		base.UiInit();

	    m_transform     = transform;
	    m_ItemScrollList = m_transform.Find("Background_StoneScroll").GetComponent<ItemScrollView>();

        m_ItemScrollList.Init(NobDefine.INVENTORY_TYPE.SubItem);
        m_ItemScrollList.SetActive(true);
		// Scroll-list clicks arrive as a CEvent whose data carries the clicked row's GameObject;
		// OnClickItemScrollList unpacks it.
		m_ItemScrollList.addEventListener( "click", OnClickItemScrollList );

        m_LightWeightSlot = m_transform.Find("TabPanel/info/mainSlot").GetComponent<LightWeightSlot>();
        m_LightWeightSlot.UiInit();

        m_LabelGroup      = m_transform.Find("TabPanel/info/TextGroup").GetComponent<SubweaponItemInfoLabelGroup>();
        m_LabelGroup.UiInit();

        m_btnSelect = m_transform.Find("Btn_Select").GetComponent<NoblessButton>();
        // The Select button calls OnClickSelect by name.
        m_btnSelect.setMethod(this.gameObject, "OnClickSelect", "", "");
	}

	protected override void Draw()
	{
		base.Draw();

        // Each Draw starts with no selection and empty detail widgets.
        m_SelectedSlot = null;
        m_LightWeightSlot.OnCleanData();
        m_LabelGroup.OnCleanData();

        // Looked up by the present's tableIndex, so the present must already be set.
        NobTableData.ChoiceTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.ChoiceDic[m_selectedPresentData.m_presentData.tableIndex];

        List<ItemData> itemList = new List<ItemData>();

        for(int i = 0; i < tableData.list.Count; i++)
        {
            // Each entry's charIndex serves as both the item id and the dataIndex, and its str
            // becomes the enchant level. Entries whose ItemData has no tableData are dropped, so
            // the list can be shorter than the table.
            ItemData itemData = new ItemData(tableData.list[i].charIndex);
            itemData.dataIndex = tableData.list[i].charIndex;
            itemData.enchant_lv = tableData.list[i].str;
            itemData.isNew = false;
            if (itemData.tableData != null)
            {
                itemList.Add(itemData);
            }
        }

        m_ItemScrollList.SetItemDataList(itemList, true);
        m_ItemScrollList.UpdateItemSlot(true);
    }

	public override void Show()
	{
		base.Show();
	}

	public override void Close()
	{
		base.Close();
	}
	
	void OnDisable()
	{
		// Clears the check mark when the window is disabled, so a reopened list does not show a
		// stale selection.
		if(null != m_SelectedSlot)
		{
			m_SelectedSlot.SetCheck(false);
		}
	}
	
	void OnClickItemScrollList(UnionAssets.FLE.CEvent e)
	{
		UnionAssets.FLE.ExEventData edata = (UnionAssets.FLE.ExEventData)e.data;
		
		GameObject go = (GameObject)edata.values;
		
		SelectedSlot = go.GetComponent<SlotData>();
		
		// Goes through the property setter, so the cached dataIndex follows the new slot.
		SelectedSlot.SetCheck(true);
		DrawUI();
	}

    void DrawUI()
    {
        ItemData itemData = null;
        if (SelectedSlot != null)
        {
            itemData = SelectedSlot.GetItemData();
        }

        m_LightWeightSlot.SetData( itemData );
        m_LabelGroup.Draw(itemData, false);

        Debuger.Log("DrawUI Complete");
    }

    public void OnClickSelect()
	{
        // Both an empty selection and a slot without item data are rejected with a toast.
        if (SelectedSlot == null || SelectedSlot.GetItemData() == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("soulweapon_37");
            return;
        }

        string msg = LanguageManager.GetText("soulweapon_36");
		// ProcessSelect runs only from the message box's confirm button; the other callback is
		// CloseWindow.
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, msg, 26, this.gameObject, "ProcessSelect", null, "CloseWindow");
	}

	void ProcessSelect()
    {
		CommonMsgBox.close ();
        // The window closes and the Present UI is reserved before the grant request. The selected
        // slot is still read afterwards, so it must survive the close.
        LobbyUIManager.Instance.CloseWindow();

        // multi-ui reservation
        LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.Present);

		m_selectedPresentData.GetChoiceItem(SelectedSlot.GetItemData().tableIndex);
    }

    public void SetSelectPresentInfoData(PresentInfoData presentData)
    {
        m_selectedPresentData = presentData;
    }
}
