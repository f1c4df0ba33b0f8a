/*
 * Flickers four outline sprites. All of them share one sprite name, which a coroutine switches
 * between "out_line1" and "out_line2" every 0.07 seconds. It runs until Hide stops it, either when
 * called directly or after the time given to StartEffect.
 */
using UnityEngine;
using System.Collections;

public class UIOutLineEffect : MonoBehaviour {

    private const int MAX_OUTLINE_KIND = 2;

    private const int MAX_OUTLINE_COUNT = 4;

    private const float TIME_GAP = 0.07f;

    private Transform m_transform;

    private UISprite[] m_outlineList;

    private int m_curKind = 0;

    private bool m_isShow;

    private float m_endTime;


    // Use this for initialization
    public void Init() {
        m_transform = transform;

        m_outlineList = new UISprite[MAX_OUTLINE_COUNT];
        for (int i = 0; i < MAX_OUTLINE_COUNT; i++) {
            m_outlineList[i] = m_transform.Find(Util.CombineString("OutLine", i.ToString())).GetComponent<UISprite>();
        }

        SetActive(false);
    }

    public void SetActive(bool b) {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    public void StartEffect(float duringTime) {
        StartEffect();
        // Hide is scheduled by name, and Hide cancels that invoke itself, so an early Hide leaves
        // no pending call behind.
        Invoke("Hide", duringTime);
    }

    public void StartEffect() {
        m_isShow = true;
        m_curKind = 0;

        SetActive(true);
        UpdateSprite();
        StartCoroutine("UpdateEffect");
    }

    public void Hide() {
        CancelInvoke("Hide");
        // Stopping by name works because the coroutine was started by name.
        StopCoroutine("UpdateEffect");

        SetActive(false);
        m_isShow = false;
    }

    IEnumerator UpdateEffect() {
        while (true) {
            yield return new WaitForSeconds(TIME_GAP);

            if (false == m_isShow) {
                Hide();
                break;
            }
            else {
                SetNextFrame();
            }
        }
    }

    private void SetNextFrame() {
        m_curKind++;

        // m_curKind cycles 0, 1, 0, ..., which UpdateSprite turns into the names out_line1 and
        // out_line2.
        if (m_curKind >= MAX_OUTLINE_KIND) {
            m_curKind = 0;
        }

        UpdateSprite();
    }

    private void UpdateSprite() {
        for (int i = 0; i < m_outlineList.Length; i++) {
            m_outlineList[i].spriteName = Util.CombineString("out_line", (m_curKind + 1).ToString());
        }
    }



}
