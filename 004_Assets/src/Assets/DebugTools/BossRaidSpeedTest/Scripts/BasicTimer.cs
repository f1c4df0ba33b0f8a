/*
 * Counts TimeOutCount down once a second, starting one second after Start. Each time it drops
 * below 1, it resets to 30 and increments the completion counter shown in CompleteLabel.
 */
using UnityEngine;

public class BasicTimer : MonoBehaviour
{
    public UILabel TimeLabel;
    public int TimeOutCount = 30;
    int CompleteCount = 0;
    public UILabel CompleteLabel;

    // Use this for initialization
    void Start()
    {
        StartTimer();
    }

    void StartTimer()
    {
        InvokeRepeating("CountDown", 1.0f, 1.0f);
    }

    void CountDown()
    {
        TimeOutCount--;
        TimeLabel.text = TimeOutCount.ToString();

        if (TimeOutCount < 1)
        {
            setCompleteLabel();
        }
    }

    void setCompleteLabel()
    {
        // The reset always uses 30, whatever TimeOutCount started at, and overwrites the 0 label
        // in the same call.
        TimeOutCount = 30;
        TimeLabel.text = TimeOutCount.ToString();
        CompleteCount++;
        CompleteLabel.text = CompleteCount.ToString();
    }
}
