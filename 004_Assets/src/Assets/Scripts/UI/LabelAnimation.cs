/*
 * Reveals a UILabel's current text one character at a time, then can notify another object. Awake
 * falls back to the label on the same object, and Start runs the effect when isStartAnimation is
 * set. Antimation reads the label's text and restarts the coroutine, so calling it again starts
 * over from an empty label.
 */
using UnityEngine;
using System.Collections;

public class LabelAnimation : MonoBehaviour
{
    public UILabel NGUILabel;
    private string Text;
    private int currentLength;

    public float CharPerSecond = 1.0f;

    public GameObject EventTarget;
    public string FunctionName;
    public float EventDelayTime;

    public bool isStartAnimation = true;

    void Awake()
    {
        if (NGUILabel == null)
            NGUILabel = GetComponent<UILabel>();
    }

    void Start()
    {
        if (isStartAnimation)
        {
            Antimation();
        }
    }

    public void Antimation()
    {
        Text = NGUILabel.text;

        StopCoroutine("AnimateTextTayping");
        StartCoroutine("AnimateTextTayping");
    }

    IEnumerator AnimateTextTayping()
    {
        currentLength = 0;
        NGUILabel.text = string.Empty;

        while (true)
        {
            // Mathf.Min caps the prefix at the text length. Empty text gives 0 == 0 on the first
            // pass, so the loop ends at once.
            currentLength = Mathf.Min(currentLength + 1, Text.Length);
            NGUILabel.text = Text.Substring(0, currentLength);

            if (currentLength == Text.Length)
            {
                if (EventTarget != null)
                {
                    yield return new WaitForSeconds(EventDelayTime);
                    EventTarget.SendMessage(FunctionName);
                }

                break;
            }

            // CharPerSecond is used as the wait in seconds between characters: 0.1 shows ten
            // characters a second.
            yield return new WaitForSeconds(CharPerSecond);
        }
    }

}
