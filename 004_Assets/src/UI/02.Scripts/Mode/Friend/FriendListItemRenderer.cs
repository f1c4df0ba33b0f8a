/*
 * Draws one row of the friend list and forwards its button clicks. Init caches the row's widgets
 * and registers the owner's callback. SetData fills the row from a FriendInfo, then labels the
 * four buttons for the tab stored in WindowFriendList.m_CurMode. A click passes the button's index
 * and the row's current FriendInfo to the callback, which decides what the button does.
 */
using UnityEngine;

public class FriendListItemRenderer : MonoBehaviour
{
    private UISprite spCharIcon;
    private UILabel lbLevel;
    private UILabel lbName;
    private UILabel lbTime;
    private NoblessButton btn1;
    private NoblessButton btn2;
    private NoblessButton btn3;
    private NoblessButton btn4;

    private FriendInfo curInfo;

    private System.Action<int, FriendInfo> OnClickItemButton;


    public void Init(System.Action<int, FriendInfo> onclick)
    {
        spCharIcon = transform.Find("icon2").GetComponent<UISprite>();
        spCharIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
        lbLevel = transform.Find("LabelLevel").GetComponent<UILabel>();
        lbName = transform.Find("LabelName").GetComponent<UILabel>();
        lbTime = transform.Find("Time").GetComponent<UILabel>();
        btn1 = transform.Find("btn (1)").GetComponent<NoblessButton>();
        // All four buttons call OnClickBtn; they are told apart later by their index component,
        // not by their names.
        btn1.setMethod(gameObject, "OnClickBtn");
        btn2 = transform.Find("btn (2)").GetComponent<NoblessButton>();
        btn2.setMethod(gameObject, "OnClickBtn");
        btn3 = transform.Find("btn (3)").GetComponent<NoblessButton>();
        btn3.setMethod(gameObject, "OnClickBtn");
        btn4 = transform.Find("btn (4)").GetComponent<NoblessButton>();
        btn4.setMethod(gameObject, "OnClickBtn");

        // The callback is added, not replaced, so each Init call adds one more subscriber.
        OnClickItemButton += onclick;
    }

    public void SetData(FriendInfo info)
    {
        curInfo = info;
        string strPW = string.Empty;
        // Values 1 to 3 add a coloured bracketed suffix using NGUI colour markup, where [-] ends
        // the colour; 0 and any other value add nothing.
        switch (curInfo.PowerWarfareUID)
        {
            case 0:
                strPW = string.Empty;
                break;
            case 1:
                strPW = Util.CombineString(
                    " [1EED3A](",
                    string.Format(LanguageManager.GetText("UiText_5721"), LanguageManager.GetText("AreaWarTxt_06")),
                   ")[-]");
                break;
            case 2:
                strPW = Util.CombineString(
                    " [FFC70A](",
                    string.Format(LanguageManager.GetText("UiText_5721"), LanguageManager.GetText("AreaWarTxt_07")),
                   ")[-]");
                break;
            case 3:
                strPW = Util.CombineString(
                    " [00D8FF](",
                    string.Format(LanguageManager.GetText("UiText_5721"), LanguageManager.GetText("AreaWarTxt_05")),
                   ")[-]");
                break;
        }

        // For level 30 with value 0, the label reads Lv30.
        lbLevel.text = Util.CombineString("Lv", curInfo.lv.ToString(), strPW);

        // A non-empty title is placed before the nickname, separated by a space.
        if (curInfo.fierceBattleTitle == string.Empty)
        {
            lbName.text = curInfo.nick_name;
        }
        else
        {
            lbName.text = Util.CombineString(curInfo.fierceBattleTitle, " ", curInfo.nick_name);
        }

        // Elapsed time is measured from the local current time back to the last login time.
        System.TimeSpan ts = System.DateTime.Now - curInfo.lastLoginTime;
        lbTime.text = string.Format(LanguageManager.GetText("UiText_380"), Util.GetTimeToString(ts));

        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.leader_info.item_id);

        string iconName = string.Empty;
        // Falls back to the default leader image when the leader's table row is missing.
        if (charData != null)
            iconName = charData.basePath;
        else
            iconName = NobDefine.Constant.DEFAULT_LEADER_IMAGE;
        spCharIcon.spriteName = iconName;
        SetBtn();
    }

    /// <summary>
    /// 버튼 모드에 따라 다른 이름 설정
    /// </summary>
    private void SetBtn()
    {
        // The collider is re-enabled first because a reused row may have had it disabled by an
        // earlier heart cooldown.
        btn1.GetComponent<BoxCollider>().enabled = true;
        // The static tab mode must be set before SetData, since both the labels and which buttons
        // show depend on it.
        switch (WindowFriendList.m_CurMode)
        {
            case WindowFriendList.TAB_MODE.myList:
                btn1.SetLabelKey("UiText_381");
                // A future lastSendHeartTime means the heart cooldown is running, so the button
                // shows the remaining time and its collider is off. With 90.4 seconds left, sec is
                // -90 and the shown span is 89 seconds.
                if (curInfo.lastSendHeartTime > System.DateTime.Now)
                {
                    System.DateTime now = System.DateTime.Now;
                    int sec = (int)(now - curInfo.lastSendHeartTime).TotalSeconds;
                    btn1.SetLabel(Util.GetTimeToString(now - now.AddSeconds(sec + 1)));
                    btn1.GetComponent<BoxCollider>().enabled = false;
                }

                btn2.SetLabelKey("00155");
                btn3.SetLabelKey("00156");
                btn4.SetLabelKey("00147");
                btn3.gameObject.SetActive(true);
                btn4.gameObject.SetActive(true);
                break;
            case WindowFriendList.TAB_MODE.recived:
                btn1.SetLabelKey("00149");
                btn2.SetLabelKey("00156");
                btn3.SetLabelKey("00163");
                btn3.gameObject.SetActive(true);
                btn4.gameObject.SetActive(false);

                break;
            case WindowFriendList.TAB_MODE.sended:
                btn1.SetLabelKey("00026");
                btn2.SetLabelKey("00156");
                btn3.gameObject.SetActive(false);
                btn4.gameObject.SetActive(false);
                break;

            case WindowFriendList.TAB_MODE.find:
                btn1.SetLabelKey("UiText_382");
                btn2.SetLabelKey("00156");
                btn3.gameObject.SetActive(false);
                btn4.gameObject.SetActive(false);
                break;

            default:
                Debuger.Log("undefined type " + WindowFriendList.m_CurMode);
                break;
        }
    }

    /// <summary>
    /// 버튼 선택 이벤트
    /// </summary>
    private void OnClickBtn(GameObject go)
    {
        if (OnClickItemButton != null)
        {
            // Each button must carry a UIToggleAddOn, whose m_Index tells the callback which
            // button was pressed.
            OnClickItemButton(go.GetComponent<UIToggleAddOn>().m_Index, curInfo);
        }
    }
}
