/*
 * Plays a sweep reveal on a text. The same string goes into a plain label and into a copy inside a
 * clipping panel, and after a delay the panel's clip offset slides horizontally to its mirror.
 * StartMaskLabel sets everything up and schedules the sweep and the hide, and FixedUpdate moves
 * the clip while masking is on.
 */
using UnityEngine;

public class UIMasking : MonoBehaviour {

    private Transform m_transform;

    private UIPanel m_maskingPanel;

    private UILabel m_maskingLabel;

    private UISprite m_maskingSprite;

    private UILabel m_srcLabel;

    private UISprite m_srcSprite;

    private bool m_isMasking = false;

    private Vector2 m_startOffset;

    private Vector2 m_endOffset;

    private float m_maskingTime = 0.0f;

    // Use this for initialization
    public void Init(DungeonUIManager uiManager) {
        m_transform = transform;

        m_maskingPanel = m_transform.Find("Panel_Masking").GetComponent<UIPanel>();
        m_maskingLabel = m_transform.Find("Panel_Masking/MaskingLabel").GetComponent<UILabel>();
        m_maskingSprite = m_transform.Find("Panel_Masking/MaskingSprite").GetComponent<UISprite>();

        m_srcLabel = m_transform.Find("Panel_Normal/Label").GetComponent<UILabel>();
        m_srcSprite = m_transform.Find("Panel_Normal/Sprite").GetComponent<UISprite>();

        m_transform.localPosition = Vector3.zero;

        m_isMasking = false;

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void StartMaskLabel(string str, int fontSize, Vector2 localPos, Vector2 maskingOffset, Vector2 maskingSoft, float duringTime, float maskingTime, float delay) {
        NGUITools.SetActive(m_transform.gameObject, true);

        NGUITools.SetActive(m_maskingLabel.gameObject, true);
        NGUITools.SetActive(m_srcLabel.gameObject, true);

        // Only the label pair is used here, so the sprite pair is switched off.
        NGUITools.SetActive(m_maskingSprite.gameObject, false);
        NGUITools.SetActive(m_srcSprite.gameObject, false);

        m_srcLabel.transform.localPosition = new Vector3(localPos.x, localPos.y, 0);
        m_maskingLabel.transform.localPosition = new Vector3(localPos.x, localPos.y, 0);

        m_srcLabel.text = str;
        m_maskingLabel.text = str;

        m_startOffset = maskingOffset;
        // The end offset mirrors x and keeps y, e.g. (-200, 10) sweeps to (200, 10).
        m_endOffset = new Vector2(-maskingOffset.x, maskingOffset.y);

        m_maskingPanel.clipOffset = m_startOffset;
        m_maskingPanel.clipSoftness = maskingSoft;

        m_maskingTime = maskingTime;

        Invoke("StartMasking", delay);
        // Both delays count from this call, so the object hides after duringTime even if the sweep
        // is still running.
        Invoke("EndMaskLabel", duringTime);
    }

    private void EndMaskLabel() {
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    private void StartMasking() {
        m_isMasking = true;
    }

    private void EndMasking() {
        m_isMasking = false;
    }

    void FixedUpdate() {
        if (m_isMasking) {
            // Inside FixedUpdate, Unity's deltaTime is the fixed step, so each call moves an equal
            // share. With a 400-unit sweep and maskingTime 2, each step moves 200 times the step
            // length, reaching the end in about 2 seconds.
            float amount = (m_endOffset.x - m_startOffset.x) * Time.deltaTime / m_maskingTime;

            m_maskingPanel.clipOffset = new Vector2(m_maskingPanel.clipOffset.x + amount,
                                                    m_maskingPanel.clipOffset.y);

            // Stops once x reaches or passes the end in the sweep's direction.
            if (m_endOffset.x > m_startOffset.x) {
                if (m_maskingPanel.clipOffset.x >= m_endOffset.x) {
                    EndMasking();
                }
            }
            else if (m_endOffset.x < m_startOffset.x) {
                if (m_maskingPanel.clipOffset.x <= m_endOffset.x) {
                    EndMasking();
                }
            }
        }
    }
}
