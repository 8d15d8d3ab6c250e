using UnityEngine;

/// <summary>
/// A sprite that steps through frameCount frames at fps frames a second while playing.
/// </summary>
public class AnimSprite : SpriteBase
{
	public int fps;
	public int frameCount;
	public int currentFrame;
	public bool playing;
	public bool loop;

	protected float delay;
	protected float frameTimer;

	/// <summary>
	/// The three switches only set up how the texture is drawn; nothing is drawn here, so they are
	/// not kept.
	/// </summary>
	public static AnimSprite CreateNew(string _texture, Vector4 _frameRect, int _fps, int _frameCount, float _width, float _height, bool _drawOption1, bool _drawOption2, bool _drawOption3)
	{
		GameObject g = new GameObject();
		AnimSprite sprite = (AnimSprite)g.AddComponent(typeof(AnimSprite));
		sprite.texture = _texture;
		sprite.textureRect = _frameRect;
		sprite.Width = _width;
		sprite.Height = _height;
		sprite.fps = _fps;
		sprite.frameCount = _frameCount;
		return sprite;
	}

	public void PlayRandomFrame()
	{
		currentFrame = Random.Range(0, frameCount);
	}

	/// <summary>
	/// Starts playing from the current frame after the delay (seconds).
	/// </summary>
	public void Play(float _delay, bool _loop)
	{
		delay = _delay;
		loop = _loop;
		frameTimer = 0f;
		playing = true;
	}

	protected virtual void Update()
	{
		if (!playing || fps <= 0)
		{
			return;
		}
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}
		frameTimer += Time.deltaTime;
		while (playing && frameTimer >= 1f / fps)
		{
			frameTimer -= 1f / fps;
			currentFrame++;
			if (currentFrame >= frameCount)
			{
				if (loop)
				{
					currentFrame = 0;
				}
				else
				{
					currentFrame = frameCount - 1;
					playing = false;
				}
			}
		}
	}
}
