/*
 * Shows one guild-battle member's defence line-up in a panel that starts hidden. Init must run
 * first: it caches the child widgets, collects the life markers and creates a slot under each
 * position of two deck rows. SetData then fills the panel from a combat-info packet and a member
 * record, and shows it; OnClose hides it again. The slots live in one flat list, first row before
 * second, and SetData fills them in that order.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnOurDefenceDeck : MonoBehaviour {
    private Transform m_transform;
    private SlotData m_slotDataPrefab;

    private UISprite m_spMarkBackground = null;
    private UISprite m_spMarkSymbol = null;
    private UISprite m_spLeaderIcon = null;
    private UILabel m_lbName = null;
    private UILabel m_lbBuffValue = null;
    private NoblessButton m_btnClose = null;

    /// <summary>
    /// Life markers in ascending order, from child "remainLife/1" up to MAX_GARMUNBATTLE_LIFE, so
    /// showing the first N of them shows N lives.
    /// </summary>
    List<GameObject> m_LifeList = null;

    /// <summary>
    /// Slots of the first deck row followed by those of the second, matching the order heroes are
    /// read from the packet in SetData.
    /// </summary>
    private List<SlotData> m_slotList = null;

    public void Init() {
        m_transform = transform;
        m_spMarkBackground = m_transform.Find("sp_markBack").GetComponent<UISprite>();
        m_spMarkSymbol = m_transform.Find("sp_markSymbol").GetComponent<UISprite>();
        m_spLeaderIcon = m_transform.Find("sp_back/sp_icon").GetComponent<UISprite>();
        m_lbName = m_transform.Find("lb_name").GetComponent<UILabel>();
        m_lbBuffValue = m_transform.Find("lb_buffValue").GetComponent<UILabel>();
        m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "OnClose", string.Empty, string.Empty);

        m_LifeList = new List<GameObject>();
        // Marker names start at 1, so i = 0 looks up "remainLife/1".
        for (int i = 0; i < NobDefine.Constant.MAX_GARMUNBATTLE_LIFE; ++i) {
            string path = Util.CombineString(new string[]{"remainLife/", (i + 1).ToString()});
            m_LifeList.Add(m_transform.Find(path).gameObject);
        }

        m_slotList = new List<SlotData>();
        GameObject prefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        if (prefab != null) {
            m_slotDataPrefab = prefab.GetComponent<SlotData>();
        }
        // 슬롯 생성
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++) {
            Transform slot = m_transform.Find("DefenseDeck_1/slot" + i).transform;
            CreateSlot(slot);
        }

        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++) {
            Transform slot = m_transform.Find("DefenseDeck_2/slot" + i).transform;
            CreateSlot(slot);
        }

        // Stays hidden until SetData is called.
        m_transform.gameObject.SetActive(false);
    }

    private void OnDestroy() {
        m_LifeList = null;
        m_slotList = null;
    }

    public void OnClose() {
        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Creates a slot from the loaded "UI/Common/Slot" prefab under the given anchor, registers it
    /// in m_slotList, centres it at scale one, hides it and starts it in its "empty" state.
    /// </summary>
    private void CreateSlot(Transform tr) {
        Transform slotTr = Instantiate(m_slotDataPrefab.transform);
        SlotData slotData = slotTr.GetComponent<SlotData>();
        m_slotList.Add(slotData);

        slotTr.parent = tr;
        slotTr.localPosition = Vector3.zero;
        slotTr.localScale = Vector3.one;
        slotTr.gameObject.SetActive(false);

        slotData.Init(true, null, "empty", false);
    }

    public void SetData(noblesse.Packet.GuildBattleMemberCombatInfo.Ack TeamInfo, GarmunBattleMemberInfo MemberInfo) {
        GarmunData data = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();

        // The mark sprites come from the player's own guild Garmun data, not from the member being
        // shown.
        m_spMarkBackground.spriteName = Util.CombineString(new string[]{"Background_", data.markBackground.ToString()});
        m_spMarkSymbol.spriteName = Util.CombineString(new string[]{"Symbol_", data.markSymbol.ToString()});

        m_spLeaderIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(MemberInfo.leaderInfo.item_id).basePath;
        m_lbName.text = MemberInfo.name.ToString();

        // Left empty when no buff entry matches; if several enemy entries match the member's area,
        // the last one's text stays.
        m_lbBuffValue.text = string.Empty;
        List<NobTableData.GuildWarBuffData> guildWarBuffList = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
        for (int i = 0; i < guildWarBuffList.Count; ++i) {
            if (guildWarBuffList[i].team == TEAM_TYPE.ENEMY && guildWarBuffList[i].area == MemberInfo.AreaPosition) {
                float buffValue = 0.0f;
                for (int j = 0; j < guildWarBuffList[i].dataGroup.Count; ++j) {
                    // Takes the value of the first group entry whose stat type is not None; 0 if
                    // there is none. The label shows it times 100, so 0.15 gives 15.
                    if (guildWarBuffList[i].dataGroup[j].type != NobDefine.CHAR_STAT_TYPE.None) {
                        buffValue = guildWarBuffList[i].dataGroup[j].value;
                        break;
                    }
                }

                m_lbBuffValue.text = string.Format(LanguageManager.GetText("UiText_570"), buffValue * 100.0f);
            }
        }

        // Resets every slot first, so slots the packet doesn't reach don't keep heroes from an
        // earlier call.
        for (int i = 0; i < m_slotList.Count; ++i) {
            m_slotList[i].Reset();
        }

        // One running index across all hero groups: with five heroes per group, the second group's
        // first hero goes to slot 5, the first slot of the second row.
        int slotIndex = 0;
        for (int i = 0; i < TeamInfo.target_team_list.guild_battle_hero_list.Count; ++i) {
            for (int j = 0; j < TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info.Count; ++j) {
                // An item_id of 0 marks an empty position; that slot stays reset but still uses up
                // its index.
                if (TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info[j].item_id.Equals(0)) {
                    m_slotList[slotIndex].Reset();
                } else {
                    CharData charData = new CharData(TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info[j]);
                    // A hero is flagged as leader when its item_uid equals its group's reader_uid.
                    bool haveReader = TeamInfo.target_team_list.guild_battle_hero_list[i].reader_uid == TeamInfo.target_team_list.guild_battle_hero_list[i].hero_info[j].item_uid;
                    m_slotList[slotIndex].SetCharData(charData, haveReader, false, false, false);
                }

                slotIndex++;
            }
        }

        // Hides every marker, then shows the first userHP of them; a userHP of 0 leaves all
        // hidden.
        for (int i = 0; i < m_LifeList.Count; ++i) {
            m_LifeList[i].SetActive(false);
        }
        for (int i = 0; i < MemberInfo.userHP; ++i) {
            m_LifeList[i].SetActive(true);
        }

        m_transform.gameObject.SetActive(true);
    }
}
