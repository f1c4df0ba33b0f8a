/*
 * Plays a reward box's drop. StartAppear shows the box at a point and runs a coroutine that lifts
 * it up and back down once, waits, flies it to the box's UI slot, credits one reward box and
 * destroys the object. Init must run first to set the transform and box index.
 */
using UnityEngine;
using System.Collections;

public class DropBox : MonoBehaviour
{
    private const float APPEAR_TIME = 0.5f;
    private const float APPEAR_HEIGHT = 1.5f;
    private const float WAIT_TIME = 0.5f;
    private const float MOVE_TIME = 0.5f;
    private const float CAMERA_DISTANCE = 5f;

    private Transform m_transform;
    private int m_boxIndex;

    public void Init(int idx)
    {
        m_transform = transform;
        m_boxIndex = idx;

        m_transform.gameObject.SetActive(false);
    }

    public void StartAppear(Vector3 pos)
    {
        m_transform.position = pos;
        m_transform.gameObject.SetActive(true);

        StartCoroutine(AppearAndMove(pos));
    }

    private IEnumerator AppearAndMove(Vector3 pos)
    {
        float time = 0f;
        while (time < APPEAR_TIME)
        {
            time += Time.deltaTime;
            float rate = Mathf.Clamp01(time / APPEAR_TIME);
            // Height follows sin(rate * pi), peaking at APPEAR_HEIGHT halfway and returning to
            // zero.
            m_transform.position = pos + Vector3.up * (Mathf.Sin(rate * Mathf.PI) * APPEAR_HEIGHT);
            yield return null;
        }
        m_transform.position = pos;

        yield return new WaitForSeconds(WAIT_TIME);

        DungeonManager dunManager = DungeonManager.Instance;
        if (null != dunManager)
        {
            Camera cam = dunManager.CamManager.GetCurCamera();
            if (null != cam)
            {
                Vector3 screenPos = dunManager.UIManager.GetDropBoxUIScreenPosition(m_boxIndex);
                // Turns the UI slot's screen position into a world point CAMERA_DISTANCE in front
                // of the current camera.
                Vector3 targetPos = cam.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y, CAMERA_DISTANCE));

                time = 0f;
                while (time < MOVE_TIME)
                {
                    time += Time.deltaTime;
                    m_transform.position = Vector3.Lerp(pos, targetPos, Mathf.Clamp01(time / MOVE_TIME));
                    yield return null;
                }
            }

            // The reward is added even when no camera is found, in which case only the flight is
            // skipped. Without a DungeonManager nothing is added, but the box is still destroyed.
            dunManager.UIManager.AddRewardBox(m_boxIndex, 1);
        }

        Destroy(m_transform.gameObject);
    }
}
