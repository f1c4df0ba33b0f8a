/*
 * Shows a row of bubble slots. Each gauge sprite starts invisible, and SetBubbleCount animates
 * only the slots that differ between the previous count and the new one: a red pop-in for gained
 * bubbles and a blue fade-out for lost ones.
 */
using UnityEngine;


// 버블 게이지
public class UIBubbleGauge : MonoBehaviour {

    private Transform m_transform;

    private UISprite[] m_gauge;

    private int m_lastCount = 0;

    // Use this for initialization
    public void Init() {
        m_transform = transform;

        m_gauge = new UISprite[(int)NobDefine.Constant.MAX_BUBBLE_COUNT];
        m_gauge[0] = m_transform.Find("Back0/Gauge").GetComponent<UISprite>();
        m_gauge[1] = m_transform.Find("Back1/Gauge").GetComponent<UISprite>();
        m_gauge[2] = m_transform.Find("Back2/Gauge").GetComponent<UISprite>();
        m_gauge[3] = m_transform.Find("Back3/Gauge").GetComponent<UISprite>();
        m_gauge[4] = m_transform.Find("Back4/Gauge").GetComponent<UISprite>();

        // 초기화
        for (int i = 0; i < m_gauge.Length; i++) {
            m_gauge[i].alpha = 0.0f;
        }
    }

    public void SetBubbleCount(byte count) {

        // Example: going from 2 to 4 pops in slots 2 and 3, going from 4 to 1 fades slots 1, 2 and
        // 3, and an equal count changes nothing. Indexes past the array length are never touched.
        if (count > m_lastCount) {
            //늘어남
            for(int i=0; i<m_gauge.Length; i++) {
                if(i >= m_lastCount && i < count) {
                    SetGaugeEffect(i, true);
                }
            }
        }
        else if (count < m_lastCount) {
            //줄어듦
            for (int i = 0; i < m_gauge.Length; i++) {
                if (i >= count && i < m_lastCount) {
                    SetGaugeEffect(i, false);
                }
            }
        }

        m_lastCount = count;
    }

    public void UpdateCoroutine(float deltaTime) {

    }

    //게이지 늘어날 때 효과 적용하기
    private void SetGaugeEffect(int index, bool isAdd) {
        UISprite sprite = m_gauge[index];

        if(isAdd) {
            // A gained bubble is set opaque red at four times its size and tweened back to unit
            // scale over 0.3 seconds.
            sprite.color = new Color(1.0f, 0.05f, 0.05f, 1.0f);   //빨강
            sprite.transform.localScale = new Vector3(4.0f, 4.0f, 1.0f);

            TweenScale.Begin(sprite.gameObject, 0.3f, Vector3.one);
        }
        else {
            // A lost bubble turns opaque blue at unit scale, then fades to zero alpha while
            // growing to three times its size over 0.5 seconds.
            sprite.color = new Color(0.0f, 0.6f, 1.0f, 1.0f); //파랑

            sprite.transform.localScale = Vector3.one;

            TweenAlpha.Begin(sprite.gameObject, 0.5f, 0.0f);
            TweenScale.Begin(sprite.gameObject, 0.5f, new Vector3(3.0f, 3.0f, 1.0f));
        }
    }

}
