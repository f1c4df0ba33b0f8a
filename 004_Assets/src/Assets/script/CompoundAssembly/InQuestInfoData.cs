/*
 * Binds one quest to a row of the quest list. Init caches the child widgets by path and must run
 * before setData or setClearData. Those two methods fill the title, progress bar, description, the
 * reward slots and the action button. The button's handler is rebound by name to GetQuestReward,
 * OnMoveContent, OnEmptyEventCoin or nothing, depending on the completion state, the reward state
 * and the useMoveContents flag. GetQuestReward sends a claim for the stored quest, and
 * OnQuestReward later changes that same QuestInfoData and the shared player quest data.
 * OnMoveContent replaces the lobby UI with the screen that matches the quest's action type.
 */
using UnityEngine;
using System.Collections.Generic;

public class InQuestInfoData : MonoBehaviour
{
    private Transform m_transform;
    private UILabel m_lbTitle;
    private UILabel m_lbText;
	private UILabel m_lbCount;
	/// <summary>
	/// Count labels are kept in the same slot order as m_spIcons, so index i is one reward's icon
	/// and its amount.
	/// </summary>
	private List<UILabel> m_lbRewardCounts;

    private UISprite m_spTitleIcon;
    /// <summary>
    /// Holds the icon of each reward slot. The parent of each icon is the slot background, which is
    /// what gets shown or hidden.
    /// </summary>
    private List<UISprite> m_spIcons;
    private UISprite m_spClear;
    private UISlider m_slider;
    /// <summary>
    /// The handler of this button is chosen by method name through setMethod, so the strings passed
    /// to it must match the handler names in this class.
    /// </summary>
    private NoblessButton m_btnReceive = null;

    /// <summary>
    /// The quest shown by this row. setData and setClearData set it and reset clears it.
    /// GetQuestReward, OnQuestReward and OnMoveContent read and change it and expect it to be set.
    /// </summary>
    private QuestInfoData m_questInfoData = null;    

    /// <summary>
    /// Looks up each child by a fixed hierarchy path. If a child is missing, Find returns null and
    /// the GetComponent call that follows throws.
    /// </summary>
    public void Init()
    {
        m_transform = transform;

        m_lbTitle = m_transform.Find("lb_Title").GetComponent<UILabel>();
		m_lbText = m_transform.Find( "lb_Text" ).GetComponent< UILabel >();
		m_lbCount = m_transform.Find( "slider/lb_IngCount" ).GetComponent< UILabel >();

        m_spTitleIcon = m_transform.Find("sp_titleIcon").GetComponent<UISprite>();
        m_spClear = m_transform.Find("sp_IsClear").GetComponent<UISprite>();
        m_slider = m_transform.Find("slider").GetComponent<UISlider>();

        m_spIcons = new List<UISprite>();
        m_spIcons.Add(m_transform.Find("BG_Reward/sp_Icon").GetComponent<UISprite>());
        m_spIcons.Add(m_transform.Find("BG_Reward (1)/sp_Icon").GetComponent<UISprite>());

		m_lbRewardCounts = new List<UILabel> (); 
		m_lbRewardCounts.Add( m_transform.Find( "BG_Reward/lb_RewCount" ).GetComponent< UILabel >() );
		m_lbRewardCounts.Add( m_transform.Find( "BG_Reward (1)/lb_RewCount" ).GetComponent< UILabel >() );

		m_btnReceive = m_transform.Find( "Btn_Complete" ).GetComponent< NoblessButton >();
		m_btnReceive.IsColorChange = false;
		// Sets the default handler. setData rebinds it for each state.
		m_btnReceive.setMethod(gameObject, "GetQuestReward", "", "");
	}

    /// <summary>
    /// For a quest that is not complete, useMoveContents chooses between a button that jumps to the
    /// related content and a button that does nothing (or, for event quests, shows a toast).
    /// </summary>
    public void setData(QuestInfoData data, bool useMoveContents = true)
    {
        m_questInfoData = data;

        m_lbTitle.text = data.tableData.title;
        // Caps progress at the target so the bar and the percentage stop at full. For example,
        // ingCount 7 with termsNumber 5 shows 5/5 and 100%.
        int ingCount = Mathf.Min(data.ingCount, data.tableData.termsNumber);
        float per = (float)ingCount / (float)data.tableData.termsNumber;
        // Produces text such as "40% (2/5)". The N0 format rounds the percentage to a whole
        // number.
        m_lbCount.text = Util.CombineString((per * 100f).ToString("N0"), "% (", ingCount.ToString(), "/", data.tableData.termsNumber.ToString(), ")");
        m_slider.value = per;

        if (data.tableData.text != null)
        {
            // Only text that contains a {0} placeholder goes through string.Format with the target
            // count. For example, "Clear {0} stages" with termsNumber 3 becomes "Clear 3 stages".
            // Any other text is shown unchanged.
            int index = data.tableData.text.IndexOf("{0}");
            if(index == -1)
            {
                m_lbText.text = data.tableData.text;
            }
            else
            {
                m_lbText.text = string.Format(data.tableData.text, data.tableData.termsNumber);
            }
        }
        else
            m_lbText.text = "ERROR";
        
        m_spTitleIcon.spriteName = data.tableData.icon;

        // Reward rows come from the table loader, keyed by the quest's reward id.
        List<NobTableData.RewardTableData> rewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.tableData.reward);

        // Hides every slot first, so slots left from the quest shown before do not stay visible
        // when this quest lists fewer rewards.
        for(int i=0; i<m_spIcons.Count; ++i)
        {
            m_spIcons[i].transform.parent.gameObject.SetActive(false);
        }

        // Reward i fills slot i.
        for(int i=0; i<rewardList.Count; ++i)
        {
            // Character rewards use the hero atlas with the character's basePath as the sprite
            // name. Every other category uses the item atlas with the item's iconName.
            if(rewardList[i].category == NobDefine.ITEM_CATEGORY.Character)
            {
                m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(rewardList[i].itemIndex).basePath;
                // MakePixelPerfect sets the sprite to its native size, so the scale chosen next
                // depends on that size. A sprite taller than 96 px gets 0.5, and any other sprite
                // gets 0.75.
                m_spIcons[i].MakePixelPerfect();
                m_spIcons[i].transform.localScale = m_spIcons[i].height > 96 ? Vector3.one * 0.50f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardList[i].maxAmount);
            }
            else
            {
                m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardList[i].itemIndex).iconName;
                m_spIcons[i].MakePixelPerfect();
                // Item icons taller than 96 px shrink less than character icons do: 0.6 instead of
                // 0.5.
                m_spIcons[i].transform.localScale = m_spIcons[i].height > 96 ? Vector3.one * 0.60f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardList[i].maxAmount);
			}

            // Shows again only the slots that received a reward.
            m_spIcons[i].transform.parent.gameObject.SetActive(true);
        }

        // The branches are tried in order: complete means claim; otherwise move to the content if
        // useMoveContents allows it; otherwise no action. The isReward block further down runs
        // afterwards and overrides the handler from any of these branches.
        if (data.isComplete)
        {
            m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_032";
            // Binds the handler again because an earlier setData call on this row may have bound a
            // different one.
            m_btnReceive.setMethod(gameObject, "GetQuestReward", string.Empty, string.Empty );

            if(data.tableData.type == NobDefine.Quest_Type.Quest_Event)
            {
                m_btnReceive.SetLabelKey("EventText_07");
            }
            else
            {
                m_btnReceive.SetLabelKey("UiText_599");
            }
        }
        else if (useMoveContents)
        {
            // Weekly and daily quest-clear quests get a different button sprite but the same move
            // handler.
            if (data.tableData.terms == NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR || data.tableData.terms == NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR)
                m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_034";
            else
                m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";

            m_btnReceive.setMethod(gameObject, "OnMoveContent", string.Empty, string.Empty );
            m_btnReceive.SetLabelKey("UiText_600");
        }
        else
        {
            m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";
            // Clears the handler first. Event quests then bind it to the toast handler, and other
            // quests keep no handler.
            m_btnReceive.setMethod(gameObject, string.Empty, string.Empty, string.Empty);
           
            if (data.tableData.type == NobDefine.Quest_Type.Quest_Event)
            {
                m_btnReceive.SetLabelKey("EventText_07");
                m_btnReceive.setMethod(gameObject, "OnEmptyEventCoin", string.Empty, string.Empty );
            }
            else
            {
                m_btnReceive.SetLabelKey("UiText_599");
            }            
        }

        // Runs last, so a claimed quest always ends with no handler, whichever branch ran above.
        // Only the sprite and the label still depend on useMoveContents.
        if (data.isReward)    //이미 보상 수령
        {
            m_btnReceive.setMethod(gameObject, string.Empty, string.Empty, string.Empty);
            if (useMoveContents)
            {
                m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_032";
                m_btnReceive.SetLabelKey("UiText_600");
            }
            else
            {
                m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";
                m_btnReceive.SetLabelKey("UiText_601");
            }
        }
             
        // The clear marker follows isReward. The row is made active only after every widget is
        // filled.
        NGUITools.SetActive(m_spClear.gameObject, data.isReward);
        NGUITools.SetActive(m_transform.gameObject, true);
    }


    /// <summary>
    /// Shows a finished quest. Progress is forced to full whatever ingCount holds, the clear marker
    /// is always shown and the button always has no handler.
    /// </summary>
    public void setClearData(QuestInfoData data)
    {
        m_questInfoData = data;

        m_lbTitle.text = data.tableData.title;
        // Uses the target as the count, so per is 1 and the text reads "100% (n/n)".
        int ingCount = data.tableData.termsNumber;
        float per = (float)ingCount / (float)data.tableData.termsNumber;
        m_lbCount.text = Util.CombineString((per * 100f).ToString("N0"), "% (", ingCount.ToString(), "/", data.tableData.termsNumber.ToString(), ")");
        m_slider.value = per;

        if (data.tableData.text != null)
        {
            int index = data.tableData.text.IndexOf("{0}");
            if (index == -1)
            {
                m_lbText.text = data.tableData.text;
            }
            else
            {
                m_lbText.text = string.Format(data.tableData.text, data.tableData.termsNumber);
            }
        }
        else
            m_lbText.text = "ERROR";

        m_spTitleIcon.spriteName = data.tableData.icon;

        // Reward slots are filled the same way as in setData, including the hide-all step and the
        // size-based scaling.
        List<NobTableData.RewardTableData> rewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.tableData.reward);

        for (int i = 0; i < m_spIcons.Count; ++i)
        {
            m_spIcons[i].transform.parent.gameObject.SetActive(false);
        }

        for (int i = 0; i < rewardList.Count; ++i)
        {
            if (rewardList[i].category == NobDefine.ITEM_CATEGORY.Character)
            {
                m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(rewardList[i].itemIndex).basePath;
                m_spIcons[i].MakePixelPerfect();
                m_spIcons[i].transform.localScale = m_spIcons[i].height > 96 ? Vector3.one * 0.50f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardList[i].maxAmount);
			}
            else
            {
                m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardList[i].itemIndex).iconName;
                m_spIcons[i].MakePixelPerfect();
                m_spIcons[i].transform.localScale = m_spIcons[i].height > 96 ? Vector3.one * 0.60f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardList[i].maxAmount);
			}

            m_spIcons[i].transform.parent.gameObject.SetActive(true);
        }

        // Clears the handler so a tap on a finished row does nothing.
        m_btnReceive.setMethod(gameObject, string.Empty, string.Empty, string.Empty);
        m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";
        m_btnReceive.SetLabelKey("UiText_601");

        NGUITools.SetActive(m_spClear.gameObject, true);
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    /// <summary>
    /// Bound by name in setData for a quest that is not complete when useMoveContents is true.
    /// Every branch except the PVP, wave, daily, secret and tower gates calls ClearUI before it
    /// opens anything. Every branch except raid and guild war ends with ClearDarkData.
    /// </summary>
    public void OnMoveContent()
    {
        switch (m_questInfoData.tableData.terms)
        {
            case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_IN:
            case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR:
            case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET:
            case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER:
            case NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL:
            case NobDefine.Quest_ActionType.QUEST_TYPE_ACCOUNT_LV_UP:
            case NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_SUMMON:
                {
                    LobbyUIManager.Instance.ClearUI();

                    // Story quests set the story dungeon mode and then open the act selection
                    // under the story stage info.
                    Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.STORY_MODE;

                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectAct);
			    	LobbyUIManager.Instance.Open( NobDefine.UI_Type.StoryStageInfo );

			    	LobbyUIManager.Instance.ClearDarkData();
                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA:
            case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET:
                {
                    LobbyUIManager.Instance.ClearUI();
                    {
                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Shop);
                    }
                    LobbyUIManager.Instance.ClearDarkData();
                }                
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_CHAOS_DUNGEON_IN:
                {
                    LobbyUIManager.Instance.ClearUI();

                    Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.CHAOS_MODE;

                    LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    // Calls OnClickStageBtn on the static instance of the select window opened on
                    // the line before. This picks the extra stage type before the detail window
                    // opens.
                    WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon);
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattle);
                    LobbyUIManager.Instance.ClearDarkData();
                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_IN:
            case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_WIN:
            case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_LOSE:
                {
                    // PVP and wave are gated by a cleared-stage check, while daily, secret and
                    // tower below are gated by player level. When a gate fails, only a toast is
                    // shown and the current UI stays open, because ClearUI runs only on the
                    // success path.
                    if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_PVP))
                    {
                        LobbyUIManager.Instance.ClearUI();

                        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.PVP_MODE;
                        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                        WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.PVP);
                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.PVP);
                        LobbyUIManager.Instance.ClearDarkData();
                    }
                    else
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_602"));
                    }

                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_IN:
            case NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE:
                {
                    if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE))
                    {
                        LobbyUIManager.Instance.ClearUI();

                        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.WAVE_MODE;
                        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                        WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.WaveDungon);
                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                        LobbyUIManager.Instance.ClearDarkData();
                    }
                    else
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_603"));
                    }

                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_IN:
            case NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_CLEAR:
                {
                    // A player level below the content's required level blocks the jump.
                    if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_DAILY )
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_604"));
                    }
                    else
                    {
                        LobbyUIManager.Instance.ClearUI();

                        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.DAILY_MODE;
                        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                        WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.Daily);
                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                        LobbyUIManager.Instance.ClearDarkData();
                    }

                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_IN:
            case NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_CLEAR:
                {
                    if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_SECRET )
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_605"));
                    }
                    else
                    {
                        LobbyUIManager.Instance.ClearUI();

                        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.SECRET_MODE;
                        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                        WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.SecretDungeon);
                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
                        LobbyUIManager.Instance.ClearDarkData();

                    }

                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_IN:
            case NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_CLEAR:
                {
                    if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_TOWER )
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_606"));
                    }
                    else
                    {
                        LobbyUIManager.Instance.ClearUI();

                        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.TOWER_MODE;

                        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                        WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.cleanDungeon);
                        LobbyUIManager.Instance.Open(NobDefine.UI_Type.TowerDungeonInfo);
                        LobbyUIManager.Instance.ClearDarkData();
                    }

                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_DECOMPOSITION:
            case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_ENCHANT:
            case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_COMPOSE:
            case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND:
            case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_EVOLUTION:
            case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT:
            case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_EVOLUTION:
                {
                    LobbyUIManager.Instance.ClearUI();

                    // Hero and equipment upgrade quests all lead to the character window, with no
                    // dungeon mode set.
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);

                    LobbyUIManager.Instance.ClearDarkData();
                }

                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT:
            case NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_ACCEPT_COUNT:
                {
                    LobbyUIManager.Instance.ClearUI();

                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.Friend);

                    LobbyUIManager.Instance.ClearDarkData();
                }

                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_RAID_IN:
                {
                    {
                        LobbyUIManager.Instance.ClearUI();
                        // Raid does not open a window directly; after clearing the UI it calls the
                        // raid handler of the lower menu.
                        LobbyUIManager.Instance.underMenu.OnClickRaid();
                    }
                }
                break;
            case NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_WAR:
                {
                    {
                        LobbyUIManager.Instance.ClearUI();

                        // The static flag is set before Open and is not reset here.
                        EventLobbyGarmun.IsGuildBattleMove = true;
                        LobbyUIManager.Instance.Open( NobDefine.UI_Type.Garmun ); 
                    }                       
                }
                break;
		    // Action types with no case only log the quest title and leave the UI unchanged.
		    default:
                {
                    //콘텐트가 없는건 이상함!
                    Debuger.Log("Not found :: " + m_questInfoData.tableData.title);
                }
                break;
        }

    }

    /// <summary>
    /// Detaches the quest and hides the row. The widget references cached by Init stay, so setData
    /// can fill the row again without another Init.
    /// </summary>
    public void reset()
    {
        m_questInfoData = null;
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public QuestInfoData GetQuestInfoData()
    {
        return m_questInfoData;
    }

    /// <summary>
    /// Button handler, bound by name. It sends a claim only when the quest is complete and not yet
    /// rewarded, so an unfinished or claimed quest sends nothing.
    /// </summary>
    public void GetQuestReward()
    {
        if (true == m_questInfoData.isComplete && false == m_questInfoData.isReward)
        {
            noblesse.Req req = new noblesse.Req();
            req.protocol = noblesse.Protocol.name.QUEST_REWARD;
            req.quest_reward = new noblesse.Packet.QuestReward.Req();

            // The server identifies the quest by its table index.
            req.quest_reward.quest_id = m_questInfoData.tableIndex;
            req.quest_reward.event_info = new noblesse.Common.EventQuestAction();

            // Daily and weekly quests attach the pending event-quest clear actions of the matching
            // quest-clear type. Every other type keeps the empty list and so sends event_update
            // false.
            List<noblesse.Common.EventQuestAction.UpdateAction> eventQuest = new List<noblesse.Common.EventQuestAction.UpdateAction>();

            if(m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Daily)
            {
                eventQuest = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR);
            }
            else if(m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
            {
                eventQuest = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR);
            }

            if (eventQuest.Count == 0)
            {
                req.quest_reward.event_info.event_update = false;
            }
            else
            {
                req.quest_reward.event_info.event_update = true;
                req.quest_reward.event_info.update_list.AddRange(eventQuest);
            }

            // The reply goes to OnQuestReward, which works on whatever m_questInfoData holds when
            // the reply arrives.
            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnQuestReward);
        }
    }

    /// <summary>
    /// Only a SUCCESS result changes anything; every other result is ignored here.
    /// </summary>
    private void OnQuestReward(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            //선물상자
            EventLobbyPresent.instance.IsRefresh = true;
            // Marks the present list for refresh, passes that flag to the top menu's post icon,
            // then reloads the list.
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            EventLobbyPresent.instance.UpdatePresentList();


            m_questInfoData.isComplete = false;     //true - 완료했는데 보상은 아득아득, false - 완료 중

            // Achievements are repeatable: their progress is reduced instead of being marked
            // rewarded. The count format resets it to 0. The accumulate format subtracts the
            // target, so ingCount 12 with termsNumber 10 leaves 2.
            if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Achievement)
            {
                if (m_questInfoData.tableData.formatType == (int)NobDefine.Quest_FormatType.Quest_Format_Count)
                {
                    m_questInfoData.ingCount = 0;
                }
                else if (m_questInfoData.tableData.formatType == (int)NobDefine.Quest_FormatType.Quest_Format_Accumulate)
                {
                    m_questInfoData.ingCount = m_questInfoData.ingCount - m_questInfoData.tableData.termsNumber;
                }

                // The cleared flag is set on the entry found by tableIndex in the player's quest
                // data, not on m_questInfoData directly.
                Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(m_questInfoData.tableIndex).isClear = true;

                // A nonzero nextIndex chains to a follow-up quest.
                if (m_questInfoData.tableData.nextIndex != 0)
                {
                    QuestInfoData newQuestData = new QuestInfoData(m_questInfoData.tableData.nextIndex);
                    
                    // A target-format quest does not add the next quest. The current quest is
                    // reset instead: progress 0, not complete, not rewarded, and its cleared flag
                    // is turned back off.
                    if(m_questInfoData.tableData.formatType == (int)NobDefine.Quest_FormatType.Quest_Format_Target)
                    {
                        m_questInfoData.ingCount = 0;
                        m_questInfoData.isReward = false;
                        m_questInfoData.isComplete = false;
                        Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(m_questInfoData.tableIndex).isClear = false;
                    }
                    else
                    {
                        // Other formats carry the leftover progress into the next quest and mark
                        // it complete if it already meets its target. For example, a leftover of
                        // 15 against termsNumber 10 makes it complete at once. The count format
                        // carries 0 because it was reset above.
                        newQuestData.ingCount = m_questInfoData.ingCount;
                        newQuestData.isComplete = newQuestData.tableData.termsNumber > newQuestData.ingCount ? false : true;

                        Singleton<WorldData>.Instance.m_playerData.m_questData.Add(newQuestData);
                    }
                }
            }
            else
            {
                // Non-achievement quests are claimed once. They are flagged rewarded and cleared,
                // so GetQuestReward will not send for them again.
                m_questInfoData.isReward = true;
                m_questInfoData.isClear = true;

                Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

                if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Daily)
                {                    
                    // Claiming a daily or weekly quest adds 1 to the quest-clear progress of that
                    // period.
                    Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR, 1, false);
                }
                else if(m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
                {                    
                    Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR, 1, false);
                }             
                
                
                if (Singleton<NaviManager>.Instance.IsCompleteQuest())
                {
                    Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
                }
            }

            // Event quests add the maxAmount of their first reward row to the event mileage
            // currency and refresh the special event window if it is open. This expects at least
            // one reward row.
            if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Event)
            {
                List<NobTableData.RewardTableData> rewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_questInfoData.tableData.reward);
                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Special_Event_Mileage, rewardList[0].maxAmount);
                WindowSpecialEvent window = (WindowSpecialEvent)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.SpecialEvent);
                if(null != window)
                    window.UpdateUI();

                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_607"));
            }
            else
            {
                // Step quests skip the quest window refresh and the toast. Every other non-event
                // type refreshes WindowQuest and shows a toast.
                if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_1 ||
                    m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_2 ||
                    m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_3 ||
                    m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_4 ||
                    m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_5 ||
                    m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_6 ||
                    m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_7)
                {
                }
                else
                {
                    WindowQuest.instance.UpdateUI(false);
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_608"));
                }                
            }
        }
    }

    /// <summary>
    /// Bound by name in setData for an event quest that is not complete when useMoveContents is
    /// false. It only shows a toast.
    /// </summary>
    private void OnEmptyEventCoin()
    {
        CommonMsgBox.ShowToastMessageByStringKey("EventText_12");
    }
}
