/*
 * Collects UI test handlers: a line sprite drawn between two targets on a map, and toggle buttons
 * that rescale or mirror that map. It also holds a pop-in scale tween and a game over screen that
 * counts a score label and a slider up over time. Each toggle handler rebinds its button to the
 * opposite handler, so one button alternates between two actions. OnGameOverIn starts the score
 * and slider coroutines together, and both step every speed seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Test: MonoBehaviour {

	public UISlider slider;
	public UILabel lb_Score;
	public int nowScore;
	public int maxScore;
	public float sliderValue;
	public float speed;
	private bool isEnemy = false;
	public UIScrollView m_scroll;
	public UITexture m_map;
	public NoblessButton m_btn;
	public NoblessButton m_btnInfo;

	public GameObject target1;
	public GameObject target2;
	public GameObject spLine;
	void Start ()
	{
	}

	public void DistanceClick()
	{
		Vector3 vec1 = target1.transform.localPosition;
		Vector3 vec2 = target2.transform.localPosition;


		// The copy is parented to the map's child named GameObject before its local values are
		// set, so position, angle and scale are in that child's space. Its sprite height is the
		// distance between the two targets, truncated to whole units.
		GameObject _obj = Instantiate(spLine) as GameObject;
		_obj.transform.parent = m_map.transform.Find("GameObject").transform;
		_obj.transform.localPosition = Util.GetBarycentricPos(vec1, vec2);
		_obj.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0,Util.GetAngle(vec1,vec2)));
		_obj.transform.localScale = Vector3.one;
		_obj.GetComponent<UISprite>().height = (int)Vector3.Distance(vec1,vec2);
	}


	void BtnMapIncrease ()
	{
		// Halves the map scale and drags the view to 0,0. The button then calls BtnMapDecrease,
		// which restores scale 1 and the centred 0.5 drag.
		m_scroll.SetDragAmount (0.0f, 0.0f, false);
		m_map.transform.localScale = Vector3.one * 0.5f;
		m_btn.setMethod (this.gameObject, "BtnMapDecrease", string.Empty, string.Empty);
	}

	void BtnMapDecrease ()
	{
		m_scroll.SetDragAmount (0.5f, 0.5f, false);
		m_map.transform.localScale = Vector3.one;
		m_btn.setMethod (this.gameObject, "BtnMapIncrease", string.Empty, string.Empty);
	}



	void BtnMyGarmunInfo ()
	{
		isEnemy = false;
		m_map.flip = UIBasicSprite.Flip.Nothing;
		
		m_map.transform.Find("GameObject").transform.localRotation = Quaternion.Euler(0f,0f,0f);
		m_map.transform.Find("GameObject").transform.localPosition = new Vector3(0f,0f,0f);

		m_btnInfo.setMethod (this.gameObject, "BtnTargetGarmunInfo", string.Empty, string.Empty);
	}

	void BtnTargetGarmunInfo ()
	{
		isEnemy = true;
		// Mirrors the map and turns its content child 180 degrees about Y, shifting it 2560 along
		// X. BtnMyGarmunInfo undoes both.
		m_map.flip = UIBasicSprite.Flip.Horizontally;
		m_map.transform.Find("GameObject").transform.localRotation = Quaternion.Euler(0f,180f,0f);
		m_map.transform.Find("GameObject").transform.localPosition = new Vector3(2560f,0f,0f);


		m_btnInfo.setMethod (this.gameObject, "BtnMyGarmunInfo", string.Empty, string.Empty);
	}

	void BtnCompleteScale ()
	{
		CompleteScale();
	}

	void CompleteScale ()
	{
		// Starts at twice its size and tweens back to local scale 1 over 0.2 seconds.
		transform.localScale = Vector3.one * 2f;
		transform.gameObject.SetActive(true);
		var t = new Hashtable();
		t.Add("scale", Vector3.one);
		t.Add("islocal", true);
		t.Add("time", 0.2f);
		t.Add("easetype", iTween.EaseType.easeOutQuad);
		iTween.ScaleTo(transform.gameObject, t);
	}

	void OnGameOverIn ()
	{
		nowScore = 0;

		StartCoroutine(GameOverScoreView());

		StartCoroutine(GameOverSliderView());

	}

	IEnumerator GameOverScoreView()
	{
		int count = 1;
		int plusScore = 0;


		// The step grows each tick as plusScore times the tick count. With maxScore 50000 the
		// label climbs by 16, 32, 48 and so on, and reaches the cap on tick 79. The loop does not
		// run when maxScore is 0 or less.
		while(nowScore < maxScore)
		{
			if( maxScore < 100000 )
			{
				plusScore = 16;
			}
			else
			{
				// For a maxScore of 100000 or more, the base step depends on the current score:
				// 128 below 99999, 1024 from 100001 to 4999998, and 4096 otherwise.
				if(nowScore < 99999 )
				{
				 	plusScore = 128;
				}
				else if(nowScore > 100000 && nowScore < 4999999)
				{
					plusScore = 1024;
				}
				else
				{
					plusScore = 4096;
				}
			}

			nowScore += plusScore * count;
			// Clamped so the label never shows more than maxScore.
			nowScore = nowScore >= maxScore ? maxScore : nowScore;
			count++;
			lb_Score.text = Util.NumToCommaStr(nowScore);
			yield return new WaitForSeconds(speed);
		}
	}

	IEnumerator GameOverSliderView()
	{
		float value = 0f;

		while(value < sliderValue)
		{
			// The slider is set before the step is added, so the last value written is the last
			// 0.02 step still below sliderValue.
			slider.value = value;

			yield return new WaitForSeconds(speed);
			value += 0.02f;

		}
	}

	
}
