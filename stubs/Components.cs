// A stand-in for the Unity engine, not Unity itself: the components and assets that src/ calls. Nothing is
// drawn or played; art is blank, and a text or a track prints a line when it changes.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 textureOffset;

		public void SetTextureOffset(string propertyName, Vector2 offset) => textureOffset = offset;

		public override string ToString() => "offset " + textureOffset;
	}

	public class Texture : Object
	{
		public TextureWrapMode wrapMode;
	}

	// A blank placeholder, one unit square.
	public class Sprite : Object
	{
		public Bounds bounds = new Bounds { size = new Vector3(1, 1) };
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color;
	}

	public class GUISkin : Object
	{
	}

	public class Collider2D : Component
	{
	}

	public class Animator : Component
	{
		public Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value) => integers[name] = value;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play() => SetPlaying(true);

		public void Pause() => SetPlaying(false);

		void SetPlaying(bool playing)
		{
			if (playing != isPlaying)
				Host.Output($"{name}: {(playing ? "playing" : "paused")}");
			isPlaying = playing;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		string shown = "";
		public Color color;

		public string text
		{
			get => shown;
			set
			{
				if (value != shown)
					Host.Output($"{name}: {value}");
				shown = value;
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	// src/ only names this namespace in using lines; a namespace exists for another assembly only with a type in it.
	class Placeholder
	{
	}
}
