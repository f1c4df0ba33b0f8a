/*
 * Builds the secret dungeon list: it requests the list from the server, stores each entry with an
 * absolute end time, sorts the entries by the player's chosen key and direction, and shows them in
 * a pooled set of SecretListItemRenderer rows. Init must run first, and it also publishes this
 * widget through the static Instance field. GetData is the entry point: the first call always
 * requests the list, and later calls within 30 seconds of the last list response redraw the cached
 * data. Older data triggers a CHECK_UPDATE request, whose reply either fetches the list again or
 * redraws. The sort buttons flip a flag and redraw at once.
 */
using System;
using System.Collections.Generic;
using noblesse;
using NetWork;
using UnityEngine;

public class SecretListWidget : MonoBehaviour
{
    /// <summary>
    /// Set in Init and cleared in OnDestroy, so it is null whenever no initialized widget exists.
    /// </summary>
    public static SecretListWidget Instance;

    UIScrollView scrollview;
    UIGrid grid;

    List<SecretListItemRenderer> items;
    public List<SecretListItemRenderer> Items { get { return items; } }

    NoblessButton btnSort;
    NoblessButton btnOrder;

    /// <summary>
    /// Stamped only when a list response arrives; an unchanged CHECK_UPDATE reply does not move it.
    /// </summary>
    DateTime lastRefreshTime;
    List<SecretDungeonData> infoList;

    bool isTimeSort = false;        //시간 정렬
    bool isDecendingSort = true;    //오름차순
    bool isFirstShow = true;     //첫 표시 여부

    public void Init()
    {
        Instance = this;
        infoList = new List<SecretDungeonData>();

        scrollview = transform.Find("Scroll View").GetComponent<UIScrollView>();
        grid = scrollview.transform.Find("Grid").GetComponent<UIGrid>();
        items = new List<SecretListItemRenderer>(grid.transform.GetComponentsInChildren<SecretListItemRenderer>(true));
        items.ForEach((item) =>
        {
            item.Init();
            item.gameObject.SetActive(false);
        });

        btnSort = transform.Find("btnSort").GetComponent<NoblessButton>();
        // Both buttons call OnClickSort, which tells them apart by comparing the clicked button
        // with btnSort.
        btnSort.setMethod(this.gameObject, "OnClickSort");
        btnOrder = transform.Find("btnOrder").GetComponent<NoblessButton>();
        btnOrder.setMethod(this.gameObject, "OnClickSort");

        SetBtnLabel();
    }

    void OnDestroy()
    {
        Instance = null;
    }

    void OnClickSort(GameObject go)
    {
        if (go.GetComponent<NoblessButton>().Equals(btnSort))
        {
            isTimeSort = !isTimeSort;
        }
        else
        {
            isDecendingSort = !isDecendingSort;
        }

        SetBtnLabel();
        Draw();
    }

    void SetBtnLabel()
    {
        string sortText = isTimeSort ? "UiText_344" : "UiText_345";
        btnSort.SetLabel(LanguageManager.GetText(sortText));
        string orderText = isDecendingSort ? "UiText_346" : "UiText_347";
        btnOrder.SetLabel(LanguageManager.GetText(orderText));
    }

    void AddItem(int cnt)
    {
        if (items == null)
        {
            Debuger.LogError("items is null");
            return;
        }

        int curCount = items.Count;
        // Clones the first row while the index runs from the current count up to cnt inclusive.
        // With 3 rows and cnt 5, clones are added for 3, 4 and 5, which leaves 6 rows.
        for (int i = curCount; i <= cnt; ++i)
        {
            SecretListItemRenderer item = Instantiate(items[0]).GetComponent<SecretListItemRenderer>();
            item.transform.parent = grid.transform;
            item.transform.localScale = Vector3.one;
            item.Init();
            items.Add(item);
        }
        grid.Reposition();
        scrollview.ResetPosition();
    }

    void Draw()
    {
        AddItem(infoList.Count);

        // When sorting by time, later end times come first; otherwise entries with join_flag false
        // come before those with true. Reversing when isDecendingSort is set flips this order, so
        // with the default flags joinable entries come first.
        infoList.Sort((d1, d2) =>
        {
            if (isTimeSort)
                return d2.endTime.CompareTo(d1.endTime);
            else
                return d1.info.join_flag.CompareTo(d2.info.join_flag);
        });

        if (isDecendingSort)
            infoList.Reverse();

        for (int i = 0; i < infoList.Count; i++)
        {
            items[i].SetData(infoList[i]);
            items[i].gameObject.SetActive(true);
        }

        for (int i = infoList.Count; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }

        // When there is a first entry with map info, its toggle is checked and its stage info is
        // shown; otherwise the reward widget is cleared with null.
        if (infoList.Count > 0 && items[0].mapinfo != null)
        {
            items[0].GetComponent<UIToggle>().Set(true);
            items[0].OnClickSercet();
        }
        else
        {
            // UI초기화
            WindowStageInfo.instace.SetRewardWidget(null);
        }
        // 정렬
        grid.Reposition();
    }

    //시크릿던전 id 서버에 요청 전송
    public void GetData()
    {
        if(isFirstShow)
        {
            OnSendSecretDungeonList();
            isFirstShow = false;
        }
        else if ((DateTime.Now - lastRefreshTime).TotalSeconds < 30.0d) //최대 30초동안 유효
            Draw();
        else
        {
            //UI를 초기화한 후 다시 서버에 정보를 요청
            for (int i = infoList.Count; i < items.Count; i++)
            {
                items[i].gameObject.SetActive(false);
            }

            CheckUpdate();
        }
    }

    void OnSendSecretDungeonList()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.SECRET_DUNGEON_LIST;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveGetData);
    }

    void OnReciveGetData(noblesse.Ack res)
    {
        infoList.Clear(); //갱신되기 전에 리스트 업데이트
        for (int i = 0; i < res.secret_dungeon_list.dungeon_list.Count; i++)
        {
            SecretDungeonData data = new SecretDungeonData();
            data.info = res.secret_dungeon_list.dungeon_list[i];
            // The remaining time becomes an absolute end on the realtimeSinceStartup clock. A
            // response at 100 seconds with remain_time 3600 gives endTime 3700, which the rows
            // compare against.
            data.endTime = (int)Time.realtimeSinceStartup + res.secret_dungeon_list.dungeon_list[i].remain_time;
            infoList.Add(data);
        }
        lastRefreshTime = DateTime.Now;

        // 윈도우 창이 사라지면 실행하면 안됨
        if (this.gameObject != null && this.gameObject.activeSelf)
            Draw();
    }

    //시크릿던전 데이터 갱신 확인
    void CheckUpdate()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.CHECK_UPDATE;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveCheckUpdate);
    }

    //시크릿던전 갱신 확인 응답
    void OnReciveCheckUpdate(noblesse.Ack res)
    {
        if (res.check_update.sercret_update)
        {
            //시크릿던전 갱신되었으면 갱신
            noblesse.Req req = new noblesse.Req();
            req.protocol = Protocol.name.SECRET_DUNGEON_LIST;
            Singleton<NetworkManager>.Instance.Send(req, OnReciveGetData);
        }
        else
        {
            //그대로면 유지
            Debuger.Log("unchange secret list");
            Draw();
        }

        //갱신된 데이터 반영
        Singleton<WorldData>.Instance.m_playerData.CheckUpdate = res.check_update;
        //우편정보
        EventLobbyPresent.instance.UpdatePresentList();
        LobbyUIManager.Instance.topMenu.SetPostIcon(Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
    }

    //시크릿 던전 열림 체크
    public bool CheckSecretOpen()
    {
        // Returns true as soon as any cached entry has join_flag set; an empty list gives false.
        for (int i = 0; i < infoList.Count; i++)
        {
            if (infoList[i].info.join_flag)
                return true;
        }

        return false;
    }
}
