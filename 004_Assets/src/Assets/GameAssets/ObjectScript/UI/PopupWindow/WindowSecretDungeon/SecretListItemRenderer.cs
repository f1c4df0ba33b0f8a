/*
 * Displays one secret dungeon entry: the leader icon, the owner name with an optional title, the
 * stage name and the remaining time, and it tracks whether the entry is still open. Init wires the
 * child widgets and a grouped toggle whose change calls OnClickSercet, which pushes the entry's
 * map info into the stage info window. SetData fills the row from a SecretDungeonData and its map
 * table entry. CalculateLeftTime, which can also be reached through CalculateLeftShopTime,
 * refreshes the time label and the open state.
 */
using UnityEngine;

public class SecretListItemRenderer : MonoBehaviour
{
    UISprite m_spChar;
    UISprite m_spCharColor;
    UILabel m_lbCharName;
    UILabel m_lbLevel;
    UILabel m_lbTime;
    UISprite spFinish;

    /// <summary>
    /// Set by SetData and CalculateLeftTime; it is true only while the entry can be joined and time
    /// remains.
    /// </summary>
    bool isOpen;

    UIToggleAddOn addOn;
    UIToggle toggle;

    public SecretDungeonData m_data;
    public NobTableData.MapInfoData mapinfo;

    public void Init()
    {
        m_spChar = transform.Find("secretIcon").GetComponent<UISprite>();
        m_spCharColor = transform.Find("secretIcon/colorIcon").GetComponent<UISprite>();
        spFinish = transform.Find("SpriteFinish").GetComponent<UISprite>();
        m_lbCharName = transform.Find("LabelName").GetComponent<UILabel>();
        m_lbLevel = transform.Find("LabelLevel").GetComponent<UILabel>();
        m_lbTime = transform.Find("LabelTime").GetComponent<UILabel>();

        toggle = GetComponent<UIToggle>();
        // Toggles that share group 13 act as one set, so checking one row unchecks the others in
        // that group.
        toggle.group = 13;
        toggle.onChange.Add(new EventDelegate(this, "OnClickSercet"));

        addOn = transform.GetComponent<UIToggleAddOn>();
        // The index is the row's position among its siblings at the moment Init runs.
        addOn.m_Index = transform.GetSiblingIndex();
        addOn.Init();
    }

    public void SetData(SecretDungeonData data)
    {
        m_data = data;
        mapinfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(data.info.dungeon_id);

        // A missing map entry is logged but does not stop the row: the stage label is left empty
        // and OnClickSercet does nothing.
        if (mapinfo == null)
            Debuger.LogError("mapinfo not found : " + data.info.dungeon_id);

        //캐릭터 아이콘
        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(data.info.leader_info.item_id);
        if (charData == null)
        {
            Debuger.LogError("Can't Find Secret Dungeon Character Data!!");
            m_spChar.spriteName = string.Empty;
        }
        else
        {
            m_spChar.spriteName = charData.basePath; //캐릭터 베이스 경로로 하여 이미지 로드
        }
        // The color overlay reuses the base sprite and is tinted yellow.
        m_spCharColor.spriteName = m_spChar.spriteName;
        m_spCharColor.color = Color.yellow;

        // A non-zero grade selects a localized title key; for example, grade 2 reads
        // FierceBattleTitle_2, and the title is placed before the nickname with a space.
        string title = m_data.info.ferocious_battlefield_grade == 0 ?
                    string.Empty : LanguageManager.GetText("FierceBattleTitle_" + m_data.info.ferocious_battlefield_grade);

        //캐릭터 닉네임
        if (title == string.Empty)
            m_lbCharName.text = m_data.info.nick_name;
        else
            m_lbCharName.text = Util.CombineString(title, " ", m_data.info.nick_name);

        //던전 진행도(스테이지)
        m_lbLevel.text = mapinfo != null ? mapinfo.mapName : string.Empty;

        if (!m_data.info.join_flag) //먼저 종료 되었을 시
        {
            m_lbTime.text = LanguageManager.GetText("UiText_341"); //v3.6 이벤트종료시 정렬때문에 표준단어 추가
            isOpen = false;
        }
        else
            CalculateLeftTime();

        // 쿨타임이 끝나면 이미 다른 사람이 진행 중인 시크릿
        spFinish.gameObject.SetActive(!m_data.info.join_flag);
    }

    public bool isSercetOpen()
    {
        return isOpen;
    }

    public void OnClickSercet()
    {
        // 토글에 맵 인포 맞춰서 출력
        if (WindowStageInfo.instace && mapinfo != null)
        {
            WindowStageInfo.instace.SetRewardWidget(mapinfo);
            WindowStageInfo.instace.SetMonsterWidget(mapinfo);
        }
    }

    /// <summary>
    /// Refreshes only rows whose own active flag is set, so hidden pooled rows are skipped.
    /// </summary>
    public void CalculateLeftShopTime()
    {
        if (gameObject.activeSelf)
            CalculateLeftTime();
    }

    //남은 시간 계산
    public void CalculateLeftTime()
    {
        // endTime is an absolute value in whole seconds on the Time.realtimeSinceStartup clock,
        // and zero or less counts as closed. With endTime 500 and now 380, leftTime is 120, and
        // the label shows that span as hours, minutes and seconds.
        if (m_data.endTime > 0)
        {
            int now = (int)Time.realtimeSinceStartup;

            //종료까지 남은 시간
            int leftTime = m_data.endTime - now;

            if (leftTime <= 0)
            {
                //종료까지 시간이 남아있지 않으면 셋팅
                m_lbTime.text = LanguageManager.GetText("UiText_342"); //v.3.6 정렬을 위함
                isOpen = false;
            }
            else
            {
                m_lbTime.text = string.Format(LanguageManager.GetText("UiText_343"), Util.GetTimeStringHHMMSS(leftTime));
                isOpen = true;
            }
        }
        else
        {
            m_lbTime.text = LanguageManager.GetText("UiText_342"); //v.3.6 정렬을 위함
            isOpen = false;
        }
    }
}
