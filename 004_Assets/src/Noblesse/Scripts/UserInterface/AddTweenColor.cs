/*
 * Adds a looping TweenColor from m_fromColor to m_toColor when the object has none, then replays
 * the object's first UITweener from the start; Start runs this once.
 */
using UnityEngine;

public class AddTweenColor : MonoBehaviour
{
	public float m_duration = 0.5f;
	public Color m_fromColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
	public Color m_toColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);
	// Use this for initialization
	void Start () 
	{
		show ();
	}
		
	public void show()
	{
		// An existing TweenColor keeps its own settings; the public fields apply only to a newly
		// added one.
		if( gameObject.GetComponent<TweenColor>() == null )
		{
			TweenColor tc = gameObject.AddComponent<TweenColor>();

			tc.style = UITweener.Style.Loop;
			tc.duration =  m_duration;
			tc.from = m_fromColor;
			tc.to = m_toColor;
		}
		UITweener	tf = gameObject.GetComponent<UITweener>();
		if( tf == null ) return;

		tf.ResetToBeginning();
		tf.PlayForward();
	}
}
