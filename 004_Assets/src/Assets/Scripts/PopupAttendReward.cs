/*
 * Runs the attendance reward popup. UiInit caches the check marks AttendCheck/1 to
 * MAX_ATTEND_COUNT, points the Dark button at GetAttendReward and the close button at Close, picks
 * the board texture from the stored count, and hides the popup. Show, only after all tutorials are
 * complete, lights the first N checks. Tapping the board, or closing before the reward is claimed,
 * sends ATTEND_REWARD. The response stores the new count, shows a reward toast and refreshes the
 * post icon. It also, once per instance, lights the new check and sets attend_reward so that Close
 * does not send again. Counts at or above ReturnAttendIndex are offset by that index before they
 * index the checks.
 */
using noblesse;
using NobTableData;
using UnityEngine;

public class PopupAttendReward : MonoBehaviour {
	private Transform m_transform;
    private UIButtonMessage m_btn;
    private System.Collections.Generic.List<GameObject> list_attendChecks;
    private UILabel m_attendLabel;
    private bool IsAttend = false;
    private NoblessButton m_btnClose;
    private UITexture m_attendTexture;

    public void UiInit() {
        m_transform = transform;

        list_attendChecks = new System.Collections.Generic.List<GameObject>();
        // List index i holds the check named i + 1.
        for (int i = 0; i < NobDefine.Constant.MAX_ATTEND_COUNT; ++i) {
            GameObject obj = m_transform.Find("AttendCheck/" + (i + 1)).gameObject;
            obj.gameObject.SetActive(false);
            list_attendChecks.Add(obj);
        }

        m_attendLabel = m_transform.Find("Label").GetComponent<UILabel>();

		m_btn = transform.Find("Dark").GetComponent<UIButtonMessage>();
        m_btn.target = gameObject;
        m_btn.functionName = "GetAttendReward";

        m_btnClose = transform.Find("btnClose").GetComponent<NoblessButton>();
        m_btnClose.IsScaleChange = false;
		m_btnClose.setMethod(gameObject, "Close");

        m_attendTexture = m_transform.Find("BG_AttendBoard").GetComponent<UITexture>();


        Common.AttendInfo returnAttend = Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(Define.AttendType.ATTEND_TYPE_DEFAULT);
        // The board texture is chosen once here. Show can switch it back to AttendBorad in one
        // case.
        if (returnAttend.attend_cnt >= NobDefine.Constant.ReturnAttendIndex) {
            m_attendTexture.mainTexture = ResourcesLoader.Load("UITexture/Lobby/ReturnAttendBorad") as Texture;
        }
        else {
            m_attendTexture.mainTexture = ResourcesLoader.Load("UITexture/Lobby/AttendBorad") as Texture;
        }

        gameObject.SetActive(false);
    }


    void GetAttendReward() {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.ATTEND_REWARD;
        // The same handler serves both success and failure callbacks, and it branches on
        // res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveAttendReward, OnReciveAttendReward, true);
    }

    void OnReciveAttendReward(noblesse.Ack res) {
        if (res.result.Equals(noblesse.Result.tag.SUCCESS)) {
            int attend_cnt = res.attend_reward.attend_cnt;

            Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_cnt = attend_cnt;
            // The label shows the count modulo 100, so a count of 123 shows 23.
            m_attendLabel.text = (attend_cnt % 100).ToString();

            AttendTableData attendTableData = null;
            // Counts above ReturnAttendIndex read table 1 at the offset count. A count equal to
            // the index still reads table 0 with the full count.
            if (attend_cnt > NobDefine.Constant.ReturnAttendIndex) {
                attendTableData = Singleton<WorldData>.Instance.m_tableLoader.GetAttendTableData(1, attend_cnt - NobDefine.Constant.ReturnAttendIndex);
            }
            else {
                attendTableData = Singleton<WorldData>.Instance.m_tableLoader.GetAttendTableData(0, attend_cnt);
            }

            string toastMsg = string.Empty;
            // Character rewards, and item rewards with an Amount of 0, use UiText_621 with the
            // name only, passed through JosaTranslator. Other items use UiText_622 with the name
            // and the amount.
            switch (attendTableData.category) {
                case NobDefine.ITEM_CATEGORY.Character:
                    CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(attendTableData.itemIndex);
                    toastMsg = JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("UiText_621"), charTableData.name));
                    break;
                default:
                    ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(attendTableData.itemIndex);

					if(attendTableData.Amount == 0) {
						toastMsg = JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("UiText_621"), itemTableData.name));
					}
					else {
						toastMsg = string.Format(LanguageManager.GetText("UiText_622"), itemTableData.name, attendTableData.Amount);
					}
                    break;
            }

            CommonMsgBox.ShowToastMessage(toastMsg);
            Singleton<SDKManager>.Instance.LogFirstTimeEvent("adbrix_AttendClick");

            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
        }
        else if(res.result.Equals(noblesse.Result.tag.EVENT_ATTEND_NOT_OPEN)) {
            //SKIP
        }
        else {
            // Any other error returns here, so neither the check animation nor attend_reward is
            // applied. EVENT_ATTEND_NOT_OPEN falls through to them.
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }

        ////보상 처리와 상관없이 이미 받았으면 연출은 바로 보여준다
        if (IsAttend == false) {
            // IsAttend is per instance, so the check mark plays once even if the response arrives
            // again, for example from a tap and then Close.
            IsAttend = true;
            AttendCheckPlay(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_cnt);
        }
    }

    private void AttendCheckPlay(int attendCnt) {
        ////귀환자 출석 100단위에서 끊는다
        if (attendCnt >= NobDefine.Constant.ReturnAttendIndex) {
            // After the offset, the count is 1-based. A count of 3 lights the third check, at list
            // index 2.
            attendCnt -= NobDefine.Constant.ReturnAttendIndex;
        }

        list_attendChecks[attendCnt - 1].gameObject.SetActive(true);
        if (Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT) == null) {
            Debuger.LogError("attend info not found contact server");
        }
        
        // Setting attend_reward stops Close from requesting the reward again.
        Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_reward = true;
    }

    public void Show() {
        // While tutorials are incomplete, the popup stays hidden.
        if (Singleton<TutorialManager>.Instance.IsAllComplete()) {
            int attend_cnt = 0;
            if (Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT) == null) {
                Debuger.LogError("attend info not found contact server");
                return;
            }
            attend_cnt = Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_cnt;

            if (attend_cnt == 1021) {
                m_attendTexture.mainTexture = ResourcesLoader.Load("UITexture/Lobby/AttendBorad") as Texture;
            }

            ////귀환자 경우 출석 100단위에서 끊는다
            if (attend_cnt >= NobDefine.Constant.ReturnAttendIndex) {
                attend_cnt -= NobDefine.Constant.ReturnAttendIndex;
            }

            // A full board that has not been claimed in this instance resets the count to 0. Every
            // check is turned off and the label shows 0.
            if (IsAttend == false && attend_cnt == NobDefine.Constant.MAX_ATTEND_COUNT) {
                attend_cnt = 0;
            }
            m_attendLabel.text = attend_cnt.ToString();

            // The first attend_cnt checks are turned on and the rest off, so state from an earlier
            // Show is overwritten.
            for (int i = 0; i < attend_cnt; ++i) {
                list_attendChecks[i].gameObject.SetActive(true);
            }
            for (int i = attend_cnt; i < NobDefine.Constant.MAX_ATTEND_COUNT; ++i) {
                list_attendChecks[i].gameObject.SetActive(false);
            }

            gameObject.SetActive(true);
        }
    }

    public void Close() {
        // Closing without a claim sends the request. The response arrives after the popup is
        // hidden, so its check mark is set on the inactive popup.
        if (Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_reward == false) {
            GetAttendReward();
        }

        gameObject.SetActive(false);
        // Control passes back to LobbyUIManager.CheckNext after hiding.
        LobbyUIManager.Instance.CheckNext();
    }
}
