// Stand-in for 2D Toolkit's sprite, sprite animator and sprite collection types: they keep the
// state the game sets (flip, colour, scale, the clip playing); nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public bool FlipX { get; set; }
	public Color color { get; set; } = new Color(1, 1, 1);
	public Vector3 scale { get; set; } = new Vector3(1, 1, 1);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool playAutomatically;
	public string CurrentClip { get; private set; }
	public bool Playing { get; private set; }

	public void Play(string name)
	{
		CurrentClip = name;
		Playing = true;
	}

	public bool IsPlaying(string name)
	{
		return Playing && CurrentClip == name;
	}

	public void SetFrame(int frame)
	{
	}

	public void Stop()
	{
		Playing = false;
	}
}

public class tk2dSpriteCollectionData
{
}
