// Stands in for NGUI (TypewriterEffect): reveals the text of the label beside it a few characters at a time.
using System.Collections.Generic;
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;
	public float delayOnNewLine;
	/// <summary>
	/// Never read in this stub; NGUI keeps the unrevealed text in the label, drawn transparent, so
	/// its size stays fixed.
	/// </summary>
	public bool keepFullDimensions;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	UILabel mLabel;
	string mFullText = "";
	string mShown;
	int mOffset;
	float mTimer;
	bool mReset = true;
	bool mActive;

	public bool isActive
	{
		get { return mActive; }
	}

	void OnEnable()
	{
		mReset = true;
	}

	public void ResetToBeginning()
	{
		mReset = true;
		mActive = true;
	}

	public void Finish()
	{
		if (mReset)
			Restart();
		if (mActive == false)
			return;
		mOffset = mFullText.Length;
		Show();
		Done();
	}

	void Restart()
	{
		mReset = false;
		if (mLabel == null)
			mLabel = GetComponent<UILabel>();
		if (mLabel != null && mLabel.text != mShown)
			mFullText = mLabel.text;
		mOffset = 0;
		mTimer = 0f;
		mActive = true;
		Show();
	}

	void Update()
	{
		if (mReset)
			Restart();
		if (mLabel == null || mActive == false)
			return;
		if (mLabel.text != mShown)
			Restart();
		float step = 1f / Mathf.Max(1, charsPerSecond);
		mTimer += RealTime.deltaTime;
		while (mOffset < mFullText.Length && mTimer >= step)
		{
			int skip = NGUIText.ParseSymbol(mFullText, mOffset);
			if (skip > 0)
			{
				mOffset += skip;
				continue;
			}
			mTimer -= step;
			if (mFullText[mOffset] == '\n')
				mTimer -= delayOnNewLine;
			mOffset++;
		}
		Show();
		if (mOffset >= mFullText.Length)
			Done();
	}

	void Show()
	{
		if (mLabel == null)
			return;
		mShown = mFullText.Substring(0, Mathf.Min(mOffset, mFullText.Length));
		mLabel.text = mShown;
	}

	void Done()
	{
		mActive = false;
		EventDelegate.Execute(onFinished);
	}
}
