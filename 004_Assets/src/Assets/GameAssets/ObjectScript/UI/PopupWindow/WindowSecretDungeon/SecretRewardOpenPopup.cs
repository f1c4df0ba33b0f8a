/*
 * Checks whether an item can be opened as a secret dungeon reward box and, if so, shows a
 * confirmation popup that hands the result back to a caller. UiInit caches the widgets, binds the
 * buttons and sets the static instance. Setdata sorts the item into a CHECK_TYPE, and only when
 * the result is OPENABLE does it store the target object and method name and fill in the icon and
 * message. Confirming sends that method name to the target and closes the window, cancelling just
 * closes it, and Close clears the stored target.
 */
using UnityEngine;
using NobTableData;
using noblesse;
using NetWork;

using CHECK_TYPE = SecretRewardOpenPopup.CHECK_TYPE;

/// <summary>
/// 보상 선택 박스 사용 팝업
/// </summary>
public class SecretRewardOpenPopup : WindowBase
{
    public static SecretRewardOpenPopup instance = null;

    UILabel m_lbMsg;
    UISprite m_spIcon;
    GameObject m_objLock;

    NoblessButton m_btnCancel;
    NoblessButton m_btnOk;

    GameObject m_target;
    string m_funtionName;

	
    void OnDestroy()
    {
        instance = null;
    }

    public override void UiInit()
    {
        base.UiInit();

        instance = this;

        m_lbMsg = transform.Find("lbMsg").GetComponent<UILabel>();
        m_spIcon = transform.Find("icon").GetComponent<UISprite>();
        m_objLock = transform.Find("lock").gameObject;

        m_btnCancel = transform.Find("Btn_Cancel").GetComponent<NoblessButton>();
        m_btnCancel.setMethod(this.gameObject, "onClickCancel");

        m_btnOk = transform.Find("Btn_OK").GetComponent<NoblessButton>();
        m_btnOk.setMethod(this.gameObject, "onClickOk");
    }

    public CHECK_TYPE Setdata(ItemTableData data, GameObject target, string functionName)
    {
        // 보상 선택 체크 아이템 상자 가능한 아이템인가?
        CHECK_TYPE type = CHECK_TYPE.NONE;
        // The category check only adds a toast; the switch below assigns type on every path, so
        // the item type decides the returned value.
        if (data.category != NobDefine.ITEM_CATEGORY.Item_Package)
        {
            type = CHECK_TYPE.INVALID_ITEM;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5724") + " : " + data.category);
        }

        NobDefine.ITEM_TYPE targetItemType = data.type;
        switch (targetItemType)
        {
            // 아이템이 보상 선택 체크 아이템 상자 인가?
            case NobDefine.ITEM_TYPE.SecretDungeonRandomBox:
                {
                    // 보유 열쇠와 필요 열쇠 갯수
                    int ownKeyCount = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount;
                    int requiredKeyCount = data.OptionAmount;
                    // The box's OptionAmount is the key cost, compared with the player's current
                    // Stamina_Secret count. With a cost of 3, holding 2 keys gives REQUIRED_KEY
                    // and holding 5 gives OPENABLE.
                    if (requiredKeyCount > ownKeyCount)
                    {
                        type = CHECK_TYPE.REQUIRED_KEY; // 열쇠가 부족하다
                    }
                    else
                    {
                        // 보상 선택 갯수만큼 열린다
                        type = CHECK_TYPE.OPENABLE;
                        m_btnOk.GetComponentInChildren<UISprite>().spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(14).iconName;//키 이미 지
                        // The OK button's label shows the same key cost through the SecretTxt_02
                        // format.
                        m_btnOk.SetLabel(string.Format(LanguageManager.GetText("SecretTxt_02"), data.OptionAmount));
                    }
                }
                break;
            default:
                type = CHECK_TYPE.INVALID_ITEM;
                break;
        }

        // 정상적인 아이템 상자 이면
        if (type == CHECK_TYPE.OPENABLE)
        {
            // Target and method are kept only for an openable box, so the OK path depends on an
            // earlier OPENABLE result.
            m_target = target;
            m_funtionName = functionName;
            m_spIcon.spriteName = data.iconName;
            m_lbMsg.text = string.Format(LanguageManager.GetText("SecretTxt_01"), data.name, data.OptionAmount);
        }

        return type;
    }

    public override void Close()
    {
        base.Close();
        // After closing, a later OK needs a new Setdata that returns OPENABLE to restore the
        // target.
        m_target = null;
        m_funtionName = null;
    }

    void closeWindow()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    void onClickCancel()
    {
        closeWindow();
    }

    void onClickOk()
    {
        // Escape is blocked while the indicator is shown; OnFinishEffect runs right away and
        // restores both.
        Singleton<IndicatorManager>.Instance.show(true);
        LobbyUIManager.Instance.b_ableEscape = false;

        OnFinishEffect();
    }

    void OnFinishEffect()
    {
        Singleton<IndicatorManager>.Instance.show(false);
        LobbyUIManager.Instance.b_ableEscape = true;
        // The popup's own game object is passed as the argument, and DontRequireReceiver means a
        // target without that method raises no error.
        m_target.SendMessage(m_funtionName, gameObject, SendMessageOptions.DontRequireReceiver);

        closeWindow();
    }

    /// <summary>
    /// 보상 상자 체크 상태
    /// </summary>
    public enum CHECK_TYPE
    {
        /// <summary>
        /// Used only as Setdata's starting value; each switch branch replaces it.
        /// </summary>
        NONE = 0,
        REQUIRED_KEY,           // 열쇠가 부족하다
        OPENABLE,               // 열린다
        INVALID_ITEM,           // 상자 아이템이 아니다
        MAX,
    }
}
