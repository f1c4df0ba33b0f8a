/*
 * Shows a notice that a secret dungeon level or the adventure map has opened. Show replays every
 * child TweenPosition. It reads and zeroes whichever of secret_dungeon_id or adventure_map_id is
 * non-zero, checking the secret dungeon first. It then fills the labels and points the open button
 * at ShowSecretWindow or ShowAdventure. Both buttons stay hidden for buttonDelay seconds, and each
 * open handler calls Close, which calls CheckNext, before opening its window.
 */
using noblesse;
using NobTableData;
using UnityEngine;

public class PopupSecretOpenNotice : MonoBehaviour {
    UILabel m_lbText;
    UILabel m_lbType;
    NoblessButton m_btnClose;
    NoblessButton m_btnOpenWindow;
    public float buttonDelay = 1.5f;

    public void UiInit() {
        m_lbText = gameObject.transform.Find("LabelName").GetComponent<UILabel>();
        m_lbType = gameObject.transform.Find("Label").GetComponent<UILabel>();

        m_btnClose = gameObject.transform.Find("BtnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "Close");
        m_btnOpenWindow = gameObject.transform.Find("BtnOpenWindow").GetComponent<NoblessButton>();
        gameObject.SetActive(false);
    }

    public void Show() {
        Draw();
        gameObject.SetActive(true);
    }

    private void Draw() {
        TweenPosition[] tweens = GetComponentsInChildren<TweenPosition>();

        for (int i = 0; i < tweens.Length; ++i) {
            tweens[i].ResetToBeginning();
            tweens[i].PlayForward();
        }

        ////비밀던전 | 모험의 서 중 어느 것이 열렸는지 구분
        if (Singleton<WorldData>.Instance.m_playerData.secret_dungeon_id != 0) {
            int openStageId = Singleton<WorldData>.Instance.m_playerData.secret_dungeon_id;
            // For example, a secret_dungeon_id of 6003 shows Level 3.
            openStageId -= 6000;
            Singleton<WorldData>.Instance.m_playerData.secret_dungeon_id = 0;

            m_lbType.text = LanguageManager.GetText("UiText_5247");
            m_lbText.text = "Level " + openStageId;
            // The open button's target is reassigned on every Draw, so it follows the latest
            // notice type.
            m_btnOpenWindow.setMethod(gameObject, "ShowSecretWindow");
        }
        else if (Singleton<WorldData>.Instance.m_playerData.adventure_map_id != 0) {
            m_lbType.text = LanguageManager.GetText("UiText_5712");
            m_lbText.text = string.Empty;
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = 0;

            m_btnOpenWindow.setMethod(gameObject, "ShowAdventure");
        }
        else {
            // When neither id is set, the labels and the open button keep their previous values,
            // and the buttons still reappear after the delay.
            Debuger.LogError ("undefined type!?");
        }
        

        m_btnClose.gameObject.SetActive(false);
        m_btnOpenWindow.gameObject.SetActive(false);

        // buttonDelay is public, so Unity serializes it and it can be changed per instance. It
        // defaults to 1.5 s.
        Invoke("ShowButton", buttonDelay);
    }

    private void ShowButton() {
        m_btnClose.gameObject.SetActive(true);
        m_btnOpenWindow.gameObject.SetActive(true);
    }

    public void Close() {
        if (LobbyUIManager.Instance != null) {
            LobbyUIManager.Instance.CheckNext();
        }
        gameObject.SetActive(false);
    }

    void ShowSecretWindow() {
        // Close runs first, so the popup is hidden and CheckNext is called before the new windows
        // open.
        Close();
        if (LobbyUIManager.Instance != null) {
            Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.SECRETDUNGEON);
            // The dungeon mode is set to SECRET_MODE before SelectExtraMode and then StageInfo are
            // opened.
            Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.SECRET_MODE;

            LobbyUIManager.Instance.Open(NobDefine.UI_Type.SelectExtraMode);
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
        }
    }

    void ShowAdventure() {
        Close();
        if (LobbyUIManager.Instance != null) {
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.AdventureMap);
        }
    }
}
