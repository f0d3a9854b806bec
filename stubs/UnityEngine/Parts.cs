// Stand-in for the Unity engine: components and assets with no renderer behind them (animation, camera, colliders, textures).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>No clip data: Play marks a clip playing for ClipSeconds of stand-in time.</summary>
	public class Animation : Behaviour
	{
		internal const float ClipSeconds = 1f;
		readonly Dictionary<string, float> ends = new Dictionary<string, float>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool Play(string animation)
		{
			ends.Clear();
			ends[animation] = Time.time + ClipSeconds;
			return true;
		}

		public bool IsPlaying(string name) => ends.TryGetValue(name, out var end) && Time.time < end;
		public bool isPlaying => ends.Values.Any(end => Time.time < end);
		public void Stop() => ends.Clear();

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
	}

	public sealed class AnimationState
	{
		public float speed { get; set; } = 1f;
	}

	public class Camera : Behaviour
	{
		/// <summary>Set by the start or a test.</summary>
		public static Camera main { get; set; }

		public Ray ScreenPointToRay(Vector3 position) => new Ray(position, Vector3.forward);
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider { }
	public class CapsuleCollider : Collider { }

	public class Renderer : Component
	{
		/// <summary>A material of its own, as a renderer of the scene has.</summary>
		public Material sharedMaterial { get; set; } = new Material(null);
	}

	public class GUIText : Behaviour { public string text; }
	public class GUITexture : Behaviour { public Texture texture; }

	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Material(Shader shader) { }
		public Texture mainTexture { get; set; }
	}

	public class Texture : Object { }

	/// <summary>Keeps its encoded bytes and its size (read from a PNG or JPEG header).</summary>
	public class Texture2D : Texture
	{
		byte[] data = new byte[0];

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		internal Texture2D(byte[] bytes)
		{
			data = bytes;
			if (bytes.Length > 24 && bytes[0] == 0x89 && bytes[1] == 'P')
			{
				width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
				height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
			}
			else if (bytes.Length > 4 && bytes[0] == 0xFF && bytes[1] == 0xD8)
				for (int i = 2; i + 9 < bytes.Length && bytes[i] == 0xFF; i += 2 + (bytes[i + 2] << 8 | bytes[i + 3]))
					if (bytes[i + 1] >= 0xC0 && bytes[i + 1] <= 0xC3)
					{
						height = bytes[i + 5] << 8 | bytes[i + 6];
						width = bytes[i + 7] << 8 | bytes[i + 8];
						break;
					}
		}

		public int width { get; }
		public int height { get; }

		/// <summary>The bytes it was loaded from (empty for a texture made by size).</summary>
		public byte[] EncodeToPNG() => data;
	}

	public class TextAsset : Object { }

	/// <summary>No asset ships: Load gives null, unless a test put an object (a prefab built in code) in assets under that path.</summary>
	public static class Resources
	{
		public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path) => assets.TryGetValue(path, out var asset) ? asset : null;
		public static Object Load(string path, Type systemTypeInstance) => Load(path);
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	/// <summary>AddComponent adds the required component first when it is missing.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
}
