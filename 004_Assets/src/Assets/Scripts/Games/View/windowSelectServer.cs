/*
 * Server selection window that builds the server rows, holds the highlight marker rows move on
 * click, and on the enter button sends the stored callback message to the target object and hides
 * itself. Init must be called before Show: it registers the static instance that rows use to reach
 * the marker, and it leaves the window hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class windowSelectServer : MonoBehaviour
{
    /// <summary>
    /// Static handle that ServerChildRender rows use; OnDestroy clears it.
    /// </summary>
    static public windowSelectServer instance = null;

    private Transform m_transform;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;

    /// <summary>
    /// The row already in the hierarchy serves both as the clone template and as the first list
    /// entry.
    /// </summary>
    private ServerChildRender m_serverChildPrefab;
	private List<ServerChildRender> ServerChildPrefabs = new List<ServerChildRender>();
    /// <summary>
    /// Number of rows to build; with 1, only the template row is used and AddSlot clones nothing.
    /// </summary>
    private int m_openserverCount = 1;
    public Transform m_click;
    private GameObject m_target;
    private string m_callback;
    private NoblessButton m_btnEnter;

    public void Init(GameObject target, string callback)
    {
        instance = this;

        m_transform = transform;

        m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();
        // Keeps a repeated Init from adding the template row to the list twice.
        if (null == m_serverChildPrefab)
        {
            m_serverChildPrefab = m_transform.Find("ScrollView/grid/child").GetComponent<ServerChildRender>();
            m_serverChildPrefab.Init();

            ServerChildPrefabs.Add(m_serverChildPrefab);
        }

        //현재 클릭한 서버정보
        m_click = m_transform.Find("tr_click").transform;
        m_click.gameObject.SetActive(false);

        m_target = target;
        m_callback = callback;

        m_btnEnter = m_transform.Find("btn_enter").GetComponent<NoblessButton>();
        // The enter button calls SendLogin by name on this GameObject.
        m_btnEnter.setMethod(gameObject, "SendLogin", string.Empty, string.Empty);

        AddSlot(m_openserverCount);
        for (int i = 0; i < m_openserverCount; ++i)
        {
            ServerChildPrefabs[i].SetData(BuildDefine.TargetServer, i);
        }

        m_transform.gameObject.SetActive(false);
    }

    public void Show()
    {
        // Pre-selects the first row so a saved selection and a visible marker exist before the
        // user clicks.
        ServerChildPrefabs[0].OnClick();
        m_transform.gameObject.SetActive(true);
    }

    void OnDestroy() 
    {
        instance = null;
        ServerChildPrefabs = null;
    }

    private void AddSlot(int count)
    {
        Transform temp = m_serverChildPrefab.transform;

        // Starts from the current count so only missing rows are cloned. For example, count 3 with
        // 1 existing row clones 2.
        for(int i = ServerChildPrefabs.Count; i < count; ++i)
        {
            Transform tr = Instantiate(temp) as Transform;
            ServerChildRender render = tr.GetComponent<ServerChildRender>();
            render.Init();

            ServerChildPrefabs.Add(render);
            tr.parent = m_grid.transform;
            tr.localPosition = Vector3.zero;
            tr.localScale = Vector3.one;
        }

        m_grid.Reposition();
    }

    private void SendLogin()
    {
        {
            if (null != m_target)
            {
                // Clearing the target makes the callback fire at most once per Init; later presses
                // only hide the window.
                m_target.SendMessage(m_callback);
                m_target = null;
            }
        }

        m_transform.gameObject.SetActive(false);
    }
}
