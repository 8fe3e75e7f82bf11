// Stand-in for Unity's built-in components (Camera, colliders, renderers, ParticleSystem,
// AudioSource, Animation) and 2D physics queries. Nothing is drawn or heard: state is kept, and
// sounds and particles print what a player would notice.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect, centre.y + (position.y / Screen.height * 2 - 1) * orthographicSize, centre.z + position.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
		public Vector2 size { get; set; }
	}

	public struct RaycastHit
	{
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D
	{
		/// <summary>
		/// The direction is ignored: this returns the first enabled box that contains the origin
		/// point, where Unity casts a ray along the direction.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Engine.Raycast(origin) };
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
		bool shown;

		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		internal void Report()
		{
			if (shown != isPlaying)
			{
				shown = isPlaying;
				Console.WriteLine("[particles] " + name + (shown ? " plays" : " stops"));
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; }
		public bool isPlaying { get; private set; }

		public override bool enabled
		{
			get { return base.enabled; }
			set
			{
				bool was = base.enabled;
				base.enabled = value;
				if (was && !value)
				{
					Stop();
				}
				else if (!was && value && playOnAwake)
				{
					Play();
				}
			}
		}

		public void Play()
		{
			if (enabled)
			{
				isPlaying = true;
				Console.WriteLine("[audio] " + name + " plays " + (clip == null ? "nothing" : clip.name));
			}
		}

		public void Stop()
		{
			if (isPlaying)
			{
				isPlaying = false;
				Console.WriteLine("[audio] " + name + " stops");
			}
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public bool Play()
		{
			isPlaying = true;
			return true;
		}

		/// <summary>
		/// The name is ignored and everything stops, where Unity stops only the named clip.
		/// </summary>
		public void Stop(string name)
		{
			isPlaying = false;
		}
	}
}
