/*
 * Plays a dialogue panel's entrance with iTween, either sliding it in from one screen length
 * beyond an edge or easing its scale from 1.2 or 0.8 back to 1. StartAppearance sets the starting
 * pose and starts the tween, and iTween calls EndAppearance when it finishes. EndAppearance can
 * also be called early to skip the animation. It snaps the panel to its final position and scale
 * and notifies the DialogueManager singleton. Init must run first to cache the transform.
 */
using System.Collections;
using UnityEngine;

public class DialogueAppear : MonoBehaviour
{
    private Transform m_transform;
    private Vector3 m_targetPos;
    /// <summary>
    /// Makes EndAppearance act once per animation, so a manual skip followed by iTween's completion
    /// callback notifies the manager only once.
    /// </summary>
    private bool m_isAnimating;

    /// <summary>
    /// The manager argument is not kept; completion is reported through the DialogueManager
    /// singleton.
    /// </summary>
    public void Init(DialogueManager manager)
    {
        m_transform = this.transform;
        m_isAnimating = false;
    }

    public void StartAppearance(NobDefine.Dialogue_Toon_Appearance_Type type, float targetPosX, float targetPosY)
    {
        // Kept so EndAppearance can snap to it; z is always 0.
        m_targetPos = new Vector3(targetPosX, targetPosY);
        if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Left) || 
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Right)||
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Top)||
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Bottom))
        {            
            // 화면 밖에서 이동하며 나오는 대사
            float speed = 2000f;
            // The panel starts exactly one default screen width or height away from its target.
            // For example, Left starts at targetPosX − DEFAULT_SCREEN_WIDTH and travels that whole
            // width to the right.
            if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Left))
            {
                m_transform.localPosition = new Vector3(targetPosX - NobDefine.Constant.DEFAULT_SCREEN_WIDTH, targetPosY, 0f);
            }
            else if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Right))
            {
                m_transform.localPosition = new Vector3(targetPosX + NobDefine.Constant.DEFAULT_SCREEN_WIDTH, targetPosY, 0f);
            }
            else if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Top))
            {
                m_transform.localPosition = new Vector3(targetPosX, targetPosY + NobDefine.Constant.DEFAULT_SCREEN_HEIGHT, 0f);
            }
            else if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Bottom))
            {
                m_transform.localPosition = new Vector3(targetPosX, targetPosY - NobDefine.Constant.DEFAULT_SCREEN_HEIGHT, 0f);
            }

            Hashtable param = new Hashtable();
            param.Add("position", m_targetPos);
            param.Add("islocal", true);
            // With speed instead of time, duration depends on distance: at 2000 units per second,
            // a 2000-unit offset takes one second.
            param.Add("speed", speed);
            param.Add("easetype", iTween.EaseType.easeOutQuart);
            // Lets the entrance play even while Time.timeScale is 0.
            param.Add("ignoretimescale", true);
            param.Add("oncompletetarget", this.gameObject);
            // iTween invokes EndAppearance by name on this GameObject when the move or scale
            // finishes.
            param.Add("oncomplete", "EndAppearance");
            iTween.MoveTo(m_transform.gameObject, param);
        }
        else if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Increase) || 
            type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Decrease))
        {
            // 화면 사이즈가 변경되면서 나오는 대사
            float time = 0.2f;
            // Scale entrances start already in place, and only the scale animates over 0.2
            // seconds.
            m_transform.localPosition = m_targetPos;
            if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Increase))
            {
                m_transform.localScale = Vector3.one * 1.2f;
            }
            else if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.Decrease))
            {
                m_transform.localScale = Vector3.one * 0.8f;
            }

            Hashtable param = new Hashtable();
            param.Add("scale", Vector3.one);
            param.Add("time", time);
            param.Add("easetype", iTween.EaseType.easeOutQuart);
            param.Add("ignoretimescale", true);
            param.Add("oncompletetarget", this.gameObject);
            param.Add("oncomplete", "EndAppearance");
            iTween.ScaleTo(m_transform.gameObject, param);
        }
        // This is set even when the type matched neither group; then no tween runs, and only a
        // direct EndAppearance call clears it.
        m_isAnimating = true;
    }

    public void EndAppearance()
    {
        if (m_isAnimating)
        {
            // Stops any running tween so it cannot keep moving or scaling the panel after the
            // snap.
            iTween.Stop(m_transform.gameObject);
            m_transform.localPosition = m_targetPos;
            m_transform.localScale = Vector3.one;
            m_isAnimating = false;
            Singleton<DialogueManager>.Instance.OnEndAppearAnimating(this);
        }
    }	
}
