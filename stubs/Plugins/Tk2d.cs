// Stand-in for 2D Toolkit 2.x (tk2d, Unikron Software): only the members the game calls.
// There is no sprite collection and no animation library: a sprite keeps its sprite name, colour,
// scale and flips, and its bounds come from two stand-in fields set by the prefab; an animator
// plays a clip by name for a fixed placeholder time, then completes it and calls back.
using System;
using UnityEngine;

/// <summary>
/// Base of every tk2d sprite. Flipping is the sign of scale, as in tk2d.
/// </summary>
public class tk2dBaseSprite : MonoBehaviour
{
	public string spriteName = "";
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;

	// Stand-in fields: the sprite's bounds in its local space at scale (1,1,1), as the art would give them.
	public Vector3 boundsCenter = Vector3.zero;
	public Vector3 boundsSize = new Vector3(1f, 1f, 0f);

	public bool FlipX
	{
		get { return scale.x < 0f; }
		set { scale.x = value ? -Mathf.Abs(scale.x) : Mathf.Abs(scale.x); }
	}

	public bool FlipY
	{
		get { return scale.y < 0f; }
		set { scale.y = value ? -Mathf.Abs(scale.y) : Mathf.Abs(scale.y); }
	}

	public void SetSprite (string name)
	{
		// Any name is kept here; tk2d logs an error and keeps the old sprite when its collection
		// lacks the name.
		spriteName = name;
	}

	/// <summary>
	/// Bounds of the drawn sprite in local space: scaled, and mirrored by the flips.
	/// </summary>
	public Bounds GetBounds ()
	{
		Vector3 size = Vector3.Scale(boundsSize, scale);
		return new Bounds(Vector3.Scale(boundsCenter, scale), new Vector3(Mathf.Abs(size.x), Mathf.Abs(size.y), Mathf.Abs(size.z)));
	}

	// Without trimmed art the untrimmed bounds are the same rectangle.
	public Bounds GetUntrimmedBounds ()
	{
		return GetBounds();
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
	public Vector2 dimensions = new Vector2(50f, 50f);
}

/// <summary>
/// A sprite drawn only inside a rectangle given in fractions of the sprite (0..1).
/// </summary>
public class tk2dClippedSprite : tk2dBaseSprite
{
	public Vector2 clipBottomLeft = new Vector2(0f, 0f);
	public Vector2 clipTopRight = new Vector2(1f, 1f);

	public Rect ClipRect
	{
		get { return new Rect(clipBottomLeft.x, clipBottomLeft.y, clipTopRight.x - clipBottomLeft.x, clipTopRight.y - clipBottomLeft.y); }
		set
		{
			clipBottomLeft = new Vector2(value.x, value.y);
			clipTopRight = new Vector2(value.x + value.width, value.y + value.height);
		}
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

/// <summary>
/// Plays clips by name. A clip lasts clipTime seconds of game time: at half of it the animator
/// calls AnimationEventTriggered (the clip's event frame), at the end it stops and calls
/// AnimationCompleted. Playing the clip that is already playing does not restart it.
/// </summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	// Stand-in field: how long every clip plays, there being no clip data.
	public float clipTime = 0.5f;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;

	tk2dSpriteAnimationClip currentClip;
	bool playing;
	bool eventTriggered;
	float clipElapsed;

	// The frame number passed with the clip's event.
	const int EventFrame = 0;

	// The clip played last (tk2d keeps it after it completes).
	public tk2dSpriteAnimationClip CurrentClip { get { return currentClip; } }

	public void Play (string name)
	{
		if (playing && currentClip.name == name) return;

		// Any name plays here; tk2d logs an error and plays nothing for a clip its library lacks.
		currentClip = new tk2dSpriteAnimationClip();
		currentClip.name = name;
		playing = true;
		eventTriggered = false;
		clipElapsed = 0f;
	}

	public bool IsPlaying (string name)
	{
		return playing && currentClip.name == name;
	}

	void Update ()
	{
		if (!playing) return;

		tk2dSpriteAnimationClip clip = currentClip;
		clipElapsed += Time.deltaTime;

		if (!eventTriggered && clipElapsed >= clipTime * 0.5f)
		{
			eventTriggered = true;
			if (AnimationEventTriggered != null) AnimationEventTriggered(this, clip, EventFrame);
			// The handler may have played another clip.
			if (!playing || currentClip != clip) return;
		}

		if (clipElapsed >= clipTime)
		{
			playing = false;
			if (AnimationCompleted != null) AnimationCompleted(this, clip);
		}
	}
}
