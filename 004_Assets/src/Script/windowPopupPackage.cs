using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;


public class windowPopupPackage : MonoBehaviour {

    public enum type {
        None = 0,

        GrowUp, // 1
        Daily, // 2
        crm, // 3
        SpecialAttend, // 4
        XXXXXXXXXXX1,   // 5
        package_1,   // 6
        package_2,   // 7
        package_3,   // 8
        package_4,   // 9
        XXXXXXXXXXX3,   // 10
        GrowUp2, //11
        Daily2, //12
        package_6, //13
        package_7, //14
        package_8, //15
        package_9, //16
        package_10, //17
        Seasonal_3_2, //18
        GrowUp3, //19
        ImsuiPack, //20
        Honor, //21
        StoryPack, //22
        ChallengePack, //23
        BeginnerPack, //24
        Seasonal_3, //25
        GrowUp4, // 26
        Fragments, // 27
        Seasonal_1, // 28
        Seasonal_2, // 29
        DayPack_1, // 30
        GrowUp5, // 31
        CostumePackage_1, // 32
        CostumePackage_2, // 33
        temp_1, // 34
        temp_2, // 35
        temp_3, // 36	
        temp_4, // 37	
        temp_5, // 38
        max,
    };

    Transform m_transform;

    Transform m_trPurchaseSingle;
    Transform m_trPurchaseMulti;

    UITexture m_texture;

    NoblessButton m_btnLootBox;

    NoblessButton m_btnClose;

    UIToggle m_toggle;

    Dictionary<type, int> m_dicView;
    Queue<Action> m_showableList;

    public void Init()
    {
        m_transform = transform;

        m_trPurchaseSingle = m_transform.Find("PurchaseType/TypeSingle").transform;
        m_trPurchaseSingle.gameObject.SetActive(false);

        m_trPurchaseMulti = m_transform.Find("PurchaseType/TypeMulti").transform;
        m_trPurchaseMulti.gameObject.SetActive(false);

        m_texture = m_transform.Find("Texture").GetComponent<UITexture>();

        m_btnLootBox = m_transform.Find("BtnLootBox").GetComponent<NoblessButton>();

        m_btnClose = m_transform.Find("BtnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "OnClickClose", string.Empty, string.Empty);

        m_toggle = m_transform.Find("btnTodayCheck").GetComponent<UIToggle>();
        m_toggle.Set(false);
        m_toggle.onChange.Add(new EventDelegate(this, "OnClickToggle"));

        m_dicView = new Dictionary<type, int>();
        if (WorldData.Instance.m_playerData.PurchaseList != null)
        {
#if DEBUG
            Util.LogListPurchase(WorldData.Instance.m_playerData.PurchaseList);
#endif

            for (int i = 0; i < WorldData.Instance.m_playerData.PurchaseList.Count; ++i)
            {
                noblesse.Packet.PurchaseList.Ack.InfoGoods data = WorldData.Instance.m_playerData.PurchaseList[i];

                if (data.show_panel < 10)
                {
                    m_dicView.Add((type)i, data.goods_idx );
                }
            }
        }
        m_transform.gameObject.SetActive(false);
    }

    protected virtual void OnClickToggle()
    {
    }

    public void Draw()
    {
        ++count;
    }
    int count;

    public void Show()
    {
        m_showableList = new Queue<Action>();

        foreach (var i in m_dicView)
        {
            m_showableList.Enqueue(Draw);
        }

        CheckNext();
    }

    void OnClickClose()
    {
        CheckNext();
    }

    void OnDestroy()
    {
        if (m_dicView != null)
        {
            m_dicView.Clear();
            m_dicView = null;
        }

        if (m_showableList != null)
        {
            m_showableList.Clear();
            m_showableList = null;
        }
    }

    void CheckNext()
    {
        if( m_showableList != null && m_showableList.Count > 0 )
        {
            m_transform.gameObject.SetActive(true);

            var next = m_showableList.Dequeue();
            next();
        }
        else
        {
            m_transform.gameObject.SetActive(false);

            if (LobbyUIManager.Instance)
                LobbyUIManager.Instance.CheckNext();
        }
    }

}
