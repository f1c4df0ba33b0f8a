/*
 * LeftMenuButtonType tags a left-menu button with a NobDefine.LeftMenuType, and
 * VillageLeftMenu.Init points every tagged child NoblessButton at its own ShowButton. That way one
 * handler serves all of the tagged buttons. ShowButton reads the clicked button's tag and opens
 * the matching lobby popup, window or help link, or logs the types it does not handle. ShowNotice
 * builds a notice window from a prefab under the high UI camera.
 */
using UnityEngine;
using System;

public class LeftMenuButtonType : MonoBehaviour
{
    public NobDefine.LeftMenuType type;
}

public class VillageLeftMenu : MonoBehaviour 
{
    private Transform m_transform;
    public void Init()
    {
        m_transform = transform;

        // true includes inactive children, so buttons hidden at Init time are wired too.
        NoblessButton[] buttons = m_transform.GetComponentsInChildren<NoblessButton>(true);
        for (int i = 0; i < buttons.Length; ++i)
        {
            // Untagged buttons keep whatever routing they already have.
            if (buttons[i].GetComponent<LeftMenuButtonType>() == null)
                continue;

            buttons[i].setMethod(gameObject, "ShowButton");   
        }

        NoblessButton btnCupon = m_transform.Find("Btn_Cupon").GetComponent<NoblessButton>();
        NoblessButton btnAchv = m_transform.Find("Btn_Achievement").GetComponent<NoblessButton>();
        string achvSprite = "games_achievements_green";
        btnAchv.GetComponent<UISprite>().spriteName = achvSprite;
        // 아직 업적 플러그인을 구현하지 않았다.
        btnAchv.gameObject.SetActive(false);
    }

    private void ShowButton(GameObject obj)
    {
        // obj is the button's GameObject, which NoblessButton.Send passes as the message argument;
        // it must carry LeftMenuButtonType.
        NobDefine.LeftMenuType type = obj.GetComponent<LeftMenuButtonType>().type;
        switch (type)
        {
            case NobDefine.LeftMenuType.BasicAtted:
                LobbyUIManager.Instance.m_popupAttendReward.Show();
                break;
            case NobDefine.LeftMenuType.Cupon:
                LobbyUIManager.Instance.m_popupCupon.Show();
                break;
            case NobDefine.LeftMenuType.Help:    
                Util.CafeLinkHelp(1, 2);
                break;
            case NobDefine.LeftMenuType.Cafe:
                break;
            case NobDefine.LeftMenuType.Achievement:
                Debuger.FixMe("게임 업적");
                break;
            case NobDefine.LeftMenuType.Notice:
                ShowNotice(Singleton<WorldData>.Instance.m_playerData.GetNoticeInfo(11));
                break;
            case NobDefine.LeftMenuType.Event:
                Debuger.FixMe("CAFESDK : Obsolete function");
                break;
            case NobDefine.LeftMenuType.MoreGames:
                Debuger.FixMe("피망의 moreGames 컨텐츠");
                break;
			case NobDefine.LeftMenuType.DailyShop:
				WindowSpecialPackage.instance.ShowByType(WindowSpecialPackage.type.DayPack_1);
				break;
            case NobDefine.LeftMenuType.SpecialAttend1:
                LobbyUIManager.Instance.m_windowSpecialAttend_1.Show();
                break;
            case NobDefine.LeftMenuType.SpecialAttend2:
                LobbyUIManager.Instance.m_windowSpecialAttend_2.Show();
                break;
            default:
                Debuger.Log("undefined type : " + type);
                break;
        }
    }

    public void ShowNotice(login.Response.GetNotice.NoticeInfo notice)
    {
        // A missing notice only logs; no window is created.
        if (null == notice)
        {
			Debuger.FixMe("Not Found Lobby notice");
            return;
        }

        GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/window(CommonNotice)")) as GameObject;
        // Reparenting keeps the world transform, so local scale and position are reset to sit the
        // window at the camera's origin at prefab size.
        obj.transform.parent = LobbyUIManager.Instance.HighUICamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;

        CommonNoticeWindow window = obj.GetComponent<CommonNoticeWindow>();
        window.UiInit();
        window.Add(notice.title, notice.contents);
    }
}
