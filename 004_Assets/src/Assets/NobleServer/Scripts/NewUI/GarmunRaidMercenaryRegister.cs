/*
 * Shows the guild raid support-character panel, where the player picks one of their own characters
 * from the shared character scroll view, registers it with the server and later claims the reward
 * it earned. Init resolves the buttons and labels by child path, builds the support slot from a
 * prefab and hides the panel. Show refills the scroll view from the player's character dictionary
 * and draws the stored registration. A tapped character stays only in m_MercenaryCharData until
 * the register button sends GUILD_RAID_HERO_ADD; on success it is copied into the shared raid
 * data, which then blocks any new pick until a reward claim clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using static noblesse.Common;
using NetWork;

public class GarmunRaidMercenaryRegister : MonoBehaviour 
{
    private Transform m_transform;
    /// <summary>
    /// Created once in Init and cleared and refilled on every Show, so the same list instance is
    /// handed to the scroll view each time.
    /// </summary>
    private List<CharData> m_charList = null;

    private NoblessButton m_btnMercenaryRegister;
    private NoblessButton m_btnMercenaryReward;
    private UILabel m_lbMercenaryName;
    private UILabel m_lbCurUseCount;
    private UILabel m_lbCurGetRewardCount;

    private SlotData m_MercenarySlotData;
    /// <summary>
    /// The pending pick, which is not yet sent to the server; the registered character lives
    /// separately in the shared raid data.
    /// </summary>
    private CharData m_MercenaryCharData;

    public void Init()
    {
        m_transform = transform;

        m_charList = new List<CharData>();

        m_btnMercenaryRegister = m_transform.Find("Btn_Mercenary").GetComponent<NoblessButton>();
        // The callback is bound by its method name as a string, so these strings must stay in step
        // with the private method names below.
        m_btnMercenaryRegister.setMethod(gameObject, "OnRaidCharAdd", string.Empty, string.Empty);

        m_btnMercenaryReward = m_transform.Find("Btn_AcceptReward").GetComponent<NoblessButton>();
        m_btnMercenaryReward.setMethod(gameObject, "OnClickMercenaryReward", string.Empty, string.Empty);

        m_lbMercenaryName = m_transform.Find("Background/BG_MercenaryName/Label").GetComponent<UILabel>();
        m_lbCurUseCount = m_transform.Find("Background/UseCount/Value").GetComponent<UILabel>();
        m_lbCurGetRewardCount = m_transform.Find("Background/GetReward/Value").GetComponent<UILabel>();

        // The slot prefab is parented under the EmptySlot placeholder with zero position and unit
        // scale so it sits exactly on it; a tap on it is routed to OnClickSlotEmpty.
        GameObject MercenarySlot = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        MercenarySlot.transform.parent = m_transform.Find("Background/EmptySlot").transform;
        MercenarySlot.transform.localPosition = Vector3.zero;
        MercenarySlot.transform.localScale = Vector3.one;
        m_MercenarySlotData = MercenarySlot.GetComponent<SlotData>();
        m_MercenarySlotData.Init(true, gameObject, "OnClickSlotEmpty");

        // Starts hidden; the ready screen's Draw decides whether this panel or the team panel is
        // shown.
        m_transform.gameObject.SetActive(false);
    }

    public void Show()
    {
        // Any unsent pick from an earlier visit is dropped, so reopening always starts from the
        // server-side registration only.
        m_MercenaryCharData = null;

        m_charList.Clear();
        // The list order follows the dictionary's enumeration; the scroll view applies its own
        // sort afterwards.
        Dictionary<int, CharData> charList = WorldData.Instance.m_playerData.GetCharList();
        Dictionary<int, CharData>.Enumerator iter = charList.GetEnumerator();
        while (iter.MoveNext())
        {
            m_charList.Add(iter.Current.Value);
        }

        GarmunRaidReady.instance.m_charScrollView.SetTopMenu(1); // 용병 캐릭터 레벨 높은순 정렬

        GarmunRaidReady.instance.m_charScrollView.UpdateSlotData(m_charList, 4, gameObject, "OnClickSlot", "OnPressCharSlot", false, false, true, true);
        // Clears check marks left on the shared scroll view by the team panel or by a previous
        // pick.
        GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();

        CharData charData = WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData;
        // With no registered character the slot is emptied and both counters show 0; otherwise the
        // slot, name, use count and comma-formatted reward amount come from the stored raid data.
        if (charData == null)
        {
            m_MercenarySlotData.Reset();
            m_lbMercenaryName.text = string.Empty;
            m_lbCurUseCount.text = "0";
            m_lbCurGetRewardCount.text = "0";
        }
        else
        {
            m_MercenarySlotData.SetCharData(charData, false, false, false, false);
            m_lbMercenaryName.text = charData.tableData.name;
            m_lbCurUseCount.text = WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCount.ToString();
            m_lbCurGetRewardCount.text = Util.NumToCommaStr(WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.GetRewardAmount());
        }

        m_transform.gameObject.SetActive(true);
    }

    public void Close()
    {
        m_transform.gameObject.SetActive(false);
    }

    // 전용 캐릭터 추가
    private void OnClickSlot(GameObject obj)
    {
        // Once a character is registered the pick cannot be changed here, so the tap only shows a
        // toast.
        if (WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData != null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_472"));
            return;
        }

        GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();

        SlotData slotData = obj.GetComponent<SlotData>();
        if (null != slotData)
        {
            // Only a local choice: the scroll view marks it by dbIndex and the counters reset to
            // 0, because a fresh pick has no uses or reward yet.
            m_MercenaryCharData = slotData.GetCharData();

            GarmunRaidReady.instance.m_charScrollView.SetSlotClick(m_MercenaryCharData.dbIndex, true, false);
            m_MercenarySlotData.SetCharData(m_MercenaryCharData, false, false, false, false);
            m_lbMercenaryName.text = m_MercenaryCharData.tableData.name;
            m_lbCurGetRewardCount.text = "0";
            m_lbCurUseCount.text = "0";
        }
    }

    private void OnPressCharSlot(GameObject obj)
    {
        // A long press opens the character info popup without changing the pick.
        CharData slotData = obj.GetComponent<SlotData>().GetCharData();

        GarmunRaidReady.instance.m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
        CommonMsgBox.instance.ShowCharInfoPopup(slotData, null, false);
    }

    private void OnClickSlotEmpty()
    {
        // Tapping the support slot removes the pending pick, except after registration, when it is
        // refused the same way as a new pick.
        if (WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData != null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_472"));
            return ;
        }

        m_MercenarySlotData.Reset();
        m_MercenaryCharData = null;
    }

    /// <summary>
    /// 용병 보상 받기
    /// </summary>
    private void OnClickMercenaryReward()
    {
        // A reward can be claimed only while a character is registered.
        if (WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_473"));
            return;
        }

        Req req = new Req();
        req.protocol = Protocol.name.GUILD_RAID_HERO_REWARD;

        // The same handler serves as both callbacks, so failures reach it too and fall through to
        // the result checks.
        NetworkManager.Instance.Send(req, ReceiveRaidCharReward, ReceiveRaidCharReward);
    }

    /// <summary>
    /// 용병 보상 받기 (res)
    /// </summary>
    private void ReceiveRaidCharReward(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            // The toast and the lobby refresh flag appear only when money was actually paid; the
            // registration is cleared on every success either way.
            if (res.guild_raid_hero_reward.reward_money != 0)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_474"));
                EventLobbyPresent.instance.IsRefresh = true;
            }

            // Clearing the stored character and count lets the player pick and register a new one.
            WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData = null;
            WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCount = 0;

            m_MercenarySlotData.Reset();
            m_lbMercenaryName.text = string.Empty;
            m_lbCurUseCount.text = "0";
            m_lbCurGetRewardCount.text = "0";
        }
        else if (res.result == Result.tag.RAID_GUILD_MEMBER) // 등록된 전용 캐릭터가 없습니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_475"));
        }
        else if (res.result == Result.tag.GUILD_CONTENTS_TIME_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_476"));
        }
        else if (res.result == Result.tag.RAID_TIME_OVER) // 원정대 참여 시간이 아닙니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_477"));
        }
        else
        {
            // Any result not listed is passed to the generic network error handler.
            NetworkManager.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// 용병 전용 캐릭터 설정
    /// </summary>
    private void OnRaidCharAdd()
    {
        if (WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData != null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_472"));
            return;
        }

        // The register button needs a prior tap on a character in the scroll view.
        if (m_MercenaryCharData == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_478"));
            return;
        }

        Req req = new Req();
        req.protocol = Protocol.name.GUILD_RAID_HERO_ADD;

        req.guild_raid_hero_add = new noblesse.Packet.GuildRaidHeroAdd.Req();
        // The character is identified to the server by its dbIndex.
        req.guild_raid_hero_add.add_hero_uid = m_MercenaryCharData.dbIndex;

        NetworkManager.Instance.Send(req, ReceiveRaidCharAdd, ReceiveRaidCharAdd);
    }

    /// <summary>
    /// 용병 전용 캐릭터 설정 (res)
    /// </summary>
    private void ReceiveRaidCharAdd(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            // The pending pick becomes the registered one, which from here on makes OnClickSlot,
            // OnClickSlotEmpty and OnRaidCharAdd refuse with a toast.
            WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData = m_MercenaryCharData;
            m_MercenaryCharData = null;

            GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_479"));
        }
        else if (res.result == Result.tag.RAID_TEAM_ADD_ERROR) // 이미 전용 캐릭터를 등록했습니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_480"));
        }
        else if (res.result == Result.tag.RAID_TIME_OVER) // 원정대 참여 시간이 아닙니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_481"));
        }
        else if (res.result == Result.tag.RAID_GUILD_HELPER_ERROR) // 영웅 덱을 편성한 영웅만 전용 캐릭터로 설정할 수 있습니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_482"));
        }
        else if (res.result == Result.tag.RAID_GUILD_MEMBER) // 자신에게 등록된 용병이 없습니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_483"));
        }
        else
        {
            NetworkManager.Instance.OnHandleNetworkError(res);
        }
    }
}
