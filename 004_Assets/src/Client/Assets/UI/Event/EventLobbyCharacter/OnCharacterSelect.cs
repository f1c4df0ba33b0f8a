/*
 * Shows a panel where the player picks one character from the choice list tied to a present, then
 * claims it. Init must run first to cache the HighUI widgets. SetCharacterSelectPresentInfo must
 * come before Show, because Draw reads the stored present to find its choice table. Draw fills the
 * shared EventLobbyCharacter scroll list and clicks the first slot. That click reaches
 * OnClickCharSlot here, which fills the header labels. OnClickSelect asks for confirmation, and
 * ProcessSelect claims the chosen character's item through the present.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NobleSpeechDefine;
using NobDefine;
using NobTableData;

public class OnCharacterSelect: MonoBehaviour
{    
    private Transform m_transform;
    private CharData m_selectedChar;
    private PresentInfoData m_selectedPresentData;
    
    private GameObject m_highUI;
    private UILabel m_lbPrefix;
    private UILabel m_lbLevel;
    private UILabel m_lbName;    
    private UILabel m_lbCapaName;
    private UISprite m_sprCapa;

    private UISprite[] m_sprRanks;
    
    public void Init()
    {
        m_transform = transform;
        m_transform.gameObject.SetActive(false);

        m_highUI = m_transform.Find("HighUI").gameObject;
        m_lbPrefix = m_transform.Find("HighUI/prefix").GetComponent<UILabel>();
        m_lbLevel = m_transform.Find("HighUI/LevelValue").GetComponent<UILabel>();
        m_lbName = m_transform.Find("HighUI/name").GetComponent<UILabel>();
        m_lbCapaName = m_transform.Find("HighUI/capaName").GetComponent<UILabel>();
        m_sprCapa = m_transform.Find("HighUI/capa").GetComponent<UISprite>();
  
        // Six star sprites, Star0 to Star5. OnClickCharSlot shows the first tableData.value of
        // them, so a value of 4 lights Star0 to Star3.
        m_sprRanks = new UISprite[6];        
        for ( int i = 0 ; i < 6 ; ++i )
        {
            m_sprRanks[i] = m_transform.Find("HighUI/Rank/Star" + i).GetComponent<UISprite>();
        }  
    }
    
    public void Draw()
    {
        LayerManager.ChangeLayers(m_highUI.gameObject, "HighUI");
        
        EventLobbyCharacter.Instance.CharSlotActionType = CharSlot_ActionType.Select;
        
        // Indexes ChoiceDic directly, so the present's tableIndex must be a key or the lookup
        // throws.
        NobTableData.ChoiceTableData choiceTableData = Singleton<WorldData>.Instance.m_tableLoader.ChoiceDic[m_selectedPresentData.m_presentData.tableIndex];
        List<CharData> characterList = new List<CharData>();        
        for(int i=0; i < choiceTableData.list.Count; i++)
        {
            CharData tempCharData = new CharData(choiceTableData.list[i].charIndex);
            tempCharData.dbIndex = choiceTableData.list[i].charIndex;
            tempCharData.level = choiceTableData.list[i].level;
            tempCharData.str = choiceTableData.list[i].str;
            tempCharData.transLv = choiceTableData.list[i].transLv;

            // Entries whose charIndex yields no table data are dropped, so the list can be shorter
            // than the choice table.
            if(tempCharData.tableData != null)
            {
                characterList.Add(tempCharData);
            }
        }
        
        EventLobbyCharacter.Instance.SetActive_Inven(true);
        EventLobbyCharacter.Instance.m_charScrollUI.UpdateSlotData(characterList, 4, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", "OnPressCharSlot");
        
        // Preselects the first slot so the header is filled as soon as the panel opens.
        EventLobbyCharacter.Instance.OnClickCharSlot( EventLobbyCharacter.Instance.m_charScrollUI.SlotDataList[0].gameObject );
    }
    
    public void Show()
    {
        m_transform.gameObject.SetActive(true);
        Draw();
    }
    
    public void SetCharacterSelectPresentInfo(PresentInfoData presentData)
    {
        m_selectedPresentData = presentData;
    }
    
    public void OnClickCharSlot(CharData charData)
    {
        m_selectedChar = charData;
        
        string fullName = charData.tableData.name;
        // Splits at the last space. "Dark Knight" gives prefix "Dark" and name "Knight", or
        // "Knight +3" when str is 3. A name with no space goes whole into m_lbName with no str
        // suffix.
        int spaceIndex = fullName.LastIndexOf(" ");
        if(spaceIndex < 0)
        {
            m_lbPrefix.text = string.Empty;
            m_lbName.text = fullName;
        }
        else
        {
            m_lbPrefix.text = charData.tableData.name.Substring(0, spaceIndex);
            string type = fullName.Substring(spaceIndex + 1, fullName.Length - (spaceIndex + 1));
            m_lbName.text = type;
            if(charData.str > 0)
            {
                m_lbName.text = type + " +" + charData.str;
            }
        }
        
        // The level cap grows with transcendence. With maxLv 50, transLv 2 and the constant at 10,
        // level 30 reads "30 / 70".
        m_lbLevel.text = charData.level + " / " + (charData.tableData.maxLv + charData.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE);            
        m_sprCapa.spriteName = Util.GetCharacterCapaIconName(charData.tableData);
        m_sprCapa.color = Util.GetCharacterCapaBackgroundColor(charData.tableData);                
        m_lbCapaName.text = Util.GetCharacterCapaToName(charData.tableData);
        
        for ( int i = 0 ; i < 6 ; ++i )
        {
            m_sprRanks[i].gameObject.SetActive(i < charData.tableData.value);
        }
    }

    public void OnClickInfo()
    {
        // The header is hidden while the info popup is up; OnCloseCharInfoPopup turns it back on.
        m_highUI.gameObject.SetActive(false);
        CommonMsgBox.instance.ShowCharInfoPopup(m_selectedChar, null, true);
    }

    public void OnClickSelect()
    {
        string msg = string.Format(LanguageManager.GetText("UiText_297"), m_selectedChar.tableData.name);
        // The message box calls "ProcessSelect" and "CloseWindow" on this gameObject by name, so
        // renaming ProcessSelect breaks the confirm button.
        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, msg, 26, gameObject, "ProcessSelect", null, "CloseWindow", UIWidget.Pivot.Center);
    }
    
    private void ProcessSelect()
    {
        CommonMsgBox.close();
        LobbyUIManager.Instance.CloseWindow();
        
        //선물 선택으로 이동
        LobbyUIManager.Instance.SetReservationUI(UI_Type.Present);        
        m_selectedPresentData.GetChoiceItem(m_selectedChar.tableIndex);
    }
    
    public void OnCloseCharInfoPopup()
    {
        // Restores the header only when the panel is still active, since the popup may close after
        // the panel has been hidden.
        if(m_transform.gameObject.activeInHierarchy == true)
        {
            m_highUI.gameObject.SetActive(true);
            EventLobbyCharacter.Instance.DrawCharData(m_selectedChar);

        }
    }
}
