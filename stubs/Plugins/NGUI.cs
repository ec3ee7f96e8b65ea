// Stand-in for NGUI 3.x (Tasharen Entertainment): only the members the game calls.
// Widgets hold their values (text, sprite name, colour, size) without drawing; buttons and
// toggles answer the "OnClick" message the driver sends to a tapped object; tweens play over
// game time and run their onFinished delegates as NGUI does.
using System;
using System.Collections.Generic;
using UnityEngine;

static public class NGUITools
{
	/// <summary>
	/// Activate or deactivate the object. As NGUI (compatibility mode): when the object is turned on
	/// and none of its children is active itself, every child is turned on too, down the tree.
	/// </summary>
	static public void SetActive (GameObject go, bool state)
	{
		if (go == null) return;
		if (state) Activate(go.transform);
		else go.SetActive(false);
	}

	static void Activate (Transform t)
	{
		t.gameObject.SetActive(true);

		for (int i = 0; i < t.childCount; ++i)
			if (t.GetChild(i).gameObject.activeSelf) return;

		for (int i = 0; i < t.childCount; ++i)
			Activate(t.GetChild(i));
	}

	static public void SetActiveSelf (GameObject go, bool state)
	{
		go.SetActive(state);
	}
}

/// <summary>
/// A callback kept in a list (a button's onClick, a toggle's onChange, a tween's onFinished):
/// a delegate given in code, or a method of a component bound in the inspector.
/// </summary>
public class EventDelegate
{
	public delegate void Callback ();

	Callback mCallback;
	MonoBehaviour mTarget;
	string mMethodName;

	public EventDelegate (Callback call) { mCallback = call; }

	/// <summary>
	/// An inspector-bound callback: the parameterless method (public or private) of that name on the target.
	/// </summary>
	public EventDelegate (MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
		mCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), target, methodName);
	}

	public void Execute ()
	{
		// A bound callback does nothing once its component has been destroyed.
		if (mMethodName != null && mTarget == null) return;
		mCallback();
	}

	/// <summary>
	/// Run every entry of the list once. Entries added while it runs wait for the next time.
	/// </summary>
	static public void Execute (List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray())
			del.Execute();
	}
}

/// <summary>
/// Base of every NGUI widget: colour, depth and size (in UI pixels).
/// </summary>
public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth = 0;
	public int width = 100;
	public int height = 100;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	public void SetDimensions (int w, int h)
	{
		width = w;
		height = h;
	}

	// Without atlases or fonts there are no native pixel sizes to snap to.
	public virtual void MakePixelPerfect () { }
}

public class UILabel : UIWidget
{
	public enum Effect { None, Outline }

	public string text = "";
	public int fontSize = 16;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;

	/// <summary>
	/// The printed text's size: each visible character half the font size wide, each line the font size high.
	/// NGUI colour codes such as [ff0000] and [-] take no room.
	/// </summary>
	public Bounds CalculateBounds ()
	{
		string[] lines = StripColorCodes(text).Split('\n');
		int longest = 0;
		foreach (string line in lines) longest = Mathf.Max(longest, line.Length);
		return new Bounds(Vector3.zero, new Vector3(longest * fontSize * 0.5f, lines.Length * fontSize, 0f));
	}

	static string StripColorCodes (string s)
	{
		return System.Text.RegularExpressions.Regex.Replace(s, @"\[(?:[0-9a-fA-F]{6}|-)\]", "");
	}
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

/// <summary>
/// A tappable button. The driver sends "OnClick" to the tapped object; a disabled button ignores it.
/// </summary>
public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	bool mIsEnabled = true;

	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set { mIsEnabled = value; }
	}

	public void OnClick ()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

/// <summary>
/// A check box, or a radio button when group is not 0: turning one on turns off the others of its group.
/// Until it has started, setting value only sets startsActive; on Start it takes that state and runs onChange.
/// </summary>
public class UIToggle : MonoBehaviour
{
	// Toggles that are enabled on active objects, which is where a group is looked up.
	static List<UIToggle> mActive = new List<UIToggle>();

	public int group = 0;
	public bool startsActive = false;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive;
	bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set { if (mStarted) Set(value); else startsActive = value; }
	}

	void OnEnable () { mActive.Add(this); }
	void OnDisable () { mActive.Remove(this); }

	void Start ()
	{
		mStarted = true;
		mIsActive = !startsActive;
		Set(startsActive);
	}

	// A tap on a radio button turns it on.
	public void OnClick ()
	{
		if (enabled) value = true;
	}

	void Set (bool state)
	{
		if (state == mIsActive) return;

		if (state && group != 0)
		{
			mActive.RemoveAll(t => t == null);
			foreach (UIToggle other in mActive.ToArray())
				if (other != this && other.group == group) other.value = false;
		}

		mIsActive = state;
		EventDelegate.Execute(onChange);
	}
}

/// <summary>
/// Base of the tweens. An enabled tween plays (after its delay) from Start and Update; Play enables it.
/// A Once tween that reaches its end disables itself and runs every entry of onFinished.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	public bool ignoreTimeScale = true;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor = 0f;
	float mDirection = 1f;
	float mDelayLeft = 0f;
	bool mStarted = false;

	void Start () { Update(); }

	void Update ()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;

		if (!mStarted)
		{
			mStarted = true;
			mDelayLeft = delay;
		}

		if (mDelayLeft > 0f)
		{
			mDelayLeft -= delta;
			return;
		}

		mFactor += (duration > 0f ? delta / duration : 1f) * mDirection;

		if (style == Style.Loop)
		{
			if (mFactor > 1f || mFactor < 0f) mFactor -= (float)Math.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - (float)Math.Floor(mFactor));
				mDirection = -mDirection;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= (float)Math.Floor(mFactor);
				mDirection = -mDirection;
			}
		}

		if (style == Style.Once && (mDirection > 0f ? mFactor >= 1f : mFactor <= 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
		else Sample(mFactor, false);
	}

	public void Play () { Play(true); }

	public void Play (bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
		Update();
	}

	public void ResetToBeginning ()
	{
		mStarted = false;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	void Sample (float factor, bool isFinished)
	{
		OnUpdate(Ease(factor), isFinished);
	}

	float Ease (float f)
	{
		switch (method)
		{
			case Method.EaseIn: return f * f;
			case Method.EaseOut: return 1f - (1f - f) * (1f - f);
			case Method.EaseInOut: return f < 0.5f ? 2f * f * f : 1f - 2f * (1f - f) * (1f - f);
			// NGUI's naming: BounceIn arrives with bounces at the end, BounceOut leaves with bounces at the start.
			case Method.BounceIn: return Bounce(f);
			case Method.BounceOut: return 1f - Bounce(1f - f);
		}
		return f;
	}

	// Reaches 1 in a fall, then three smaller bounces.
	static float Bounce (float f)
	{
		if (f < 1f / 2.75f) return 7.5625f * f * f;
		if (f < 2f / 2.75f) { f -= 1.5f / 2.75f; return 7.5625f * f * f + 0.75f; }
		if (f < 2.5f / 2.75f) { f -= 2.25f / 2.75f; return 7.5625f * f * f + 0.9375f; }
		f -= 2.625f / 2.75f;
		return 7.5625f * f * f + 0.984375f;
	}

	protected abstract void OnUpdate (float factor, bool isFinished);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		transform.localScale = from * (1f - factor) + to * factor;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		transform.localPosition = from * (1f - factor) + to * factor;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		transform.localEulerAngles = from * (1f - factor) + to * factor;
	}
}

/// <summary>
/// Fades the widget on the same object.
/// </summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIWidget mWidget;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		if (mWidget == null) mWidget = GetComponent<UIWidget>();
		mWidget.alpha = from * (1f - factor) + to * factor;
	}
}
