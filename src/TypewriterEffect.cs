using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Simple text typing effect.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Typewriter Effect")]
[RequireComponent(typeof(UILabel))]
public class TypewriterEffect : MonoBehaviour
{
	static public TypewriterEffect current;

	/// <summary>
	/// How many characters per second are revealed during the intro.
	/// </summary>

	public int charsPerSecond = 20;

	/// <summary>
	/// Fade-in time applies to every character.
	/// </summary>

	public float fadeInTime = 0f;

	/// <summary>
	/// Delay after each full stop or exclamation/question point.
	/// </summary>

	public float delayOnPeriod = 0f;

	/// <summary>
	/// Delay on each new line.
	/// </summary>

	public float delayOnNewLine = 0f;

	/// <summary>
	/// Scroll view that will be adjusted when the panel gets too full, if any.
	/// </summary>

	public UIScrollView scrollView;

	/// <summary>
	/// Keep the label's full dimensions by appending the not yet revealed text as invisible text.
	/// </summary>

	public bool keepFullDimensions = false;

	/// <summary>
	/// Event delegates get executed when the effect finishes printing the text.
	/// </summary>

	public List<EventDelegate> onFinished = new List<EventDelegate>();

	UILabel mLabel;
	string mText = string.Empty;
	int mOffset = 0;
	bool mReset = true;
	bool mActive = false;

	float mNextChar = 0f;

	BetterList<FadeEntry> mFade = new BetterList<FadeEntry>();

	struct FadeEntry
	{
		public int index;
		public string text;
		public float alpha;
	}

	/// <summary>
	/// Whether the effect is currently active.
	/// </summary>

	public bool isActive { get { return mActive; } }

	/// <summary>
	/// Restart the effect whenever the component gets enabled.
	/// </summary>

	void OnEnable ()
	{
		mReset = true;
		mActive = true;
	}

	/// <summary>
	/// Finish revealing the text when the component gets disabled.
	/// </summary>

	void OnDisable ()
	{
		Finish();
	}

	/// <summary>
	/// Reveal the next characters and update the alpha.
	/// </summary>

	void Update()
	{
		if (!mActive) return;

		if (mReset)
		{
			mOffset = 0;
			mReset = false;
			mLabel = GetComponent<UILabel>();
			mText = mLabel.processedText;
			mFade.Clear();
			if (keepFullDimensions && scrollView != null) scrollView.UpdatePosition();
		}

		if (string.IsNullOrEmpty(mText)) return;
		int textLength = mText.Length;

		while (mOffset < textLength && mNextChar <= RealTime.time)
		{
			int prev = mOffset;
			charsPerSecond = Mathf.Max(1, charsPerSecond);

			if (mLabel.supportEncoding)
			{
				// With encoding on, skips every markup symbol at the current offset so tags are
				// revealed whole and never count as a typed character.
				while (NGUIText.ParseSymbol(mText, ref mOffset)) { }
			}

			++mOffset;
			if (mOffset > textLength) break;

			// Calculate the wait time until the next character
			float delay = 1f / charsPerSecond;

			// Falls back to a newline if the offset stepped past the text, so the newline delay
			// applies.
			char c = (prev < textLength) ? mText[prev] : '\n';

			if (c == '\n')
			{
				delay += delayOnNewLine;
			}
			else if (prev + 1 == textLength || mText[prev + 1] <= ' ')
			{
				if (c == '.')
				{
					if (prev + 2 < textLength && mText[prev + 1] == '.' && mText[prev + 2] == '.')
					{
						delay += delayOnPeriod * 3f;
						// A trailing "..." waits three periods' worth; prev moves to the last dot
						// of the three.
						prev += 2;
					}
					else
						delay += delayOnPeriod;
				}
				else if (c == '!' || c == '?')
				{
					delay += delayOnPeriod;
				}
			}

			// Zero means no character has been timed yet, so the clock starts from now; afterwards
			// delays accumulate so a slow frame still reveals every character that is due.
			if (mNextChar == 0f)
				mNextChar = RealTime.time + delay;
			else
				mNextChar += delay;

			if (fadeInTime != 0f)
			{
				FadeEntry ent;
				ent.index = prev;
				ent.alpha = 0f;
				ent.text = mText.Substring(prev, mOffset - prev);
				mFade.Add(ent);
			}
			else
			{
				// "[00]" sets the rest of the text to zero alpha, so the label measures as the
				// full text while only the typed part shows.
				mLabel.text = keepFullDimensions ?
					mText.Substring(0, mOffset) + "[00]" + mText.Substring(mOffset) :
					mText.Substring(0, mOffset);

				if (!keepFullDimensions && scrollView != null)
					scrollView.UpdatePosition();
			}
		}

		// Finishing waits for both the last character and the last fade, so onFinished fires only
		// once all text is fully opaque.
		if (mOffset >= textLength && mFade.size == 0)
		{
			mLabel.text = mText;
			// current is set only while onFinished runs, so listeners can tell which effect
			// finished.
			current = this;
			EventDelegate.Execute(onFinished);
			current = null;
			mActive = false;
		}
		else if (mFade.size != 0)
		{
			// Run the fade-in effect
			for (int i = 0; i < mFade.size; )
			{
				FadeEntry ent = mFade[i];
				// With fadeInTime 0.5 and a 0.1 s frame, alpha rises by 0.2 per frame, so a
				// character is done after five frames.
				ent.alpha += RealTime.deltaTime / fadeInTime;

				if (ent.alpha < 1f)
				{
					mFade[i] = ent;
					++i;
				}
				else mFade.RemoveAt(i);
			}

			if (mFade.size == 0)
			{
				if (keepFullDimensions)
				{
					mLabel.text = mText.Substring(0, mOffset) + "[00]" + mText.Substring(mOffset);
				}
				else
				{
					mLabel.text = mText.Substring(0, mOffset);
				}
			}
			else
			{
				System.Text.StringBuilder final = new System.Text.StringBuilder();

				for (int i = 0; i < mFade.size; ++i)
				{
					FadeEntry ent = mFade[i];

					if (i == 0)
					{
						// Text before the oldest fading entry is fully revealed and copied as is;
						// entries are added in order, so later ones follow on.
						final.Append(mText.Substring(0, ent.index));
					}

					final.Append('[');
					final.Append(NGUIText.EncodeAlpha(ent.alpha));
					final.Append(']');
					final.Append(ent.text);
				}

				if (keepFullDimensions)
				{
					final.Append("[00]");
					final.Append(mText.Substring(mOffset));
				}

				mLabel.text = final.ToString();
			}
		}
	}

	/// <summary>
	/// Reset the Typewriter effect to animate from the beginning.
	/// </summary>

	public void ResetToBeginning()
	{
		// Finishing first raises onFinished for any run still in progress before the restart.
		Finish();
		mReset = true;
		mActive = true;
		mNextChar = 0f;
		mOffset = 0;
		Update();
	}

	/// <summary>
	/// Immediately finishes revealing the text.
	/// </summary>

	public void Finish ()
	{
		if (mActive)
		{
			mActive = false;

			// While a reset is pending mText may be stale, so the label is left untouched.
			if (!mReset)
			{
				mOffset = mText.Length;
				mFade.Clear();
				mLabel.text = mText;
			}

			if (keepFullDimensions && scrollView != null)
				scrollView.UpdatePosition();

			current = this;
			EventDelegate.Execute(onFinished);
			current = null;
		}
	}
}
