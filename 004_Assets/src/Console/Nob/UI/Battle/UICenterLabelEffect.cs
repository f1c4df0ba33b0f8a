/*
 * Shows a centered label for a set time: Show sets the text, color and size, optionally plays a
 * vertical grow-in, and schedules End to hide it.
 */
using UnityEngine;
using System.Collections;

public class UICenterLabelEffect : MonoBehaviour {

    public enum EFFECT_TYPE {
        NONE,
        INCREASE_Y,
    }


    private Transform m_transform;

    private UILabel m_label;


    // Use this for initialization
    public void Init() {
        m_transform = transform;

        m_label = GetComponent<UILabel>();

        SetActive(false);
    }

    public void SetActive(bool b) {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    public void Show(string text, Color color, EFFECT_TYPE type, int fontSize, float showTime) {
        // Cancelling first means a new Show restarts the hide timer, so an earlier call cannot
        // hide the new text.
        CancelInvoke("End");

        m_label.text = text;
        m_label.color = color;
        m_label.fontSize = fontSize;

        SetActive(true);

        if (type.Equals(EFFECT_TYPE.INCREASE_Y)) {
            // The Y scale starts at 0 and iTween scales it back to 1 linearly over 0.5 seconds.
            m_transform.localScale = new Vector3(1, 0, 1);

            Hashtable table = new Hashtable();
            table.Add("scale", Vector3.one);
            table.Add("time", 0.5f);
            table.Add("easetype", iTween.EaseType.linear);

            iTween.ScaleTo(m_transform.gameObject, table);
        }

        Invoke("End", showTime);
    }

    private void End() {
        SetActive(false);
    }
}
