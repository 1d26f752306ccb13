/*
 * Stand-in for the Unity engine: the built-in components and assets the game's scripts use (GUI,
 * rendering, physics, audio, animation, Android calls). Nothing is drawn, simulated or heard:
 * what the host sets is what the scripts read, and what they ask for goes into Engine.Log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		/// <summary>
		/// Draws nothing; Unity paints the texture during OnGUI.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>True when the screen point lies inside pixelInset.</summary>
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Renderer : Component
	{
		Material instance;
		public bool isVisible { get; set; }
		public Material sharedMaterial { get; set; }

		/// <summary>This renderer's own copy of its material, made on first use.</summary>
		public Material material
		{
			get
			{
				if (instance == null)
					instance = sharedMaterial == null ? new Material() : new Material(sharedMaterial);
				return instance;
			}
			set { instance = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Color color = Color.white;

		internal Material() { }
		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			textures = new Dictionary<string, Texture>(source.textures);
		}

		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
	}

	public class Texture : Object { }

	public enum TextureFormat { RGB24 = 3 }

	public class Texture2D : Texture
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		/// <summary>There is no frame buffer here, so the pixels stay blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				// ReadPixels writes nothing, so this encodes a black image; Unity encodes what was
				// read.
				new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, stream);
				return stream.ToArray();
			}
		}
	}

	public class Sprite : Object { }

	public static class Resources
	{
		/// <summary>A blank placeholder asset of that type (the art is not in this repository).</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			// Unity returns null when no asset is at the path; this returns a new instance for any
			// path.
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
			asset.name = path;
			return asset;
		}
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool isKinematic;
		public float mass = 1;
		public void AddForce(Vector3 force) { }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public struct Ray { }

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			// The default mask here covers every layer; Unity's default leaves out the Ignore
			// Raycast layer.
			return Raycast(origin, direction, out hitInfo, maxDistance, ~0);
		}

		/// <summary>The nearest active BoxCollider box on a layer in the mask that the ray meets within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			Vector3 d = direction * (1f / direction.magnitude);
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
					continue;
				// Only BoxColliders count, as axis-aligned boxes centred on the object's position;
				// Unity tests every collider type and applies its centre, rotation and scale.
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					float distance;
					if (box.enabled && Meets(origin, d, go.transform.position, box.size, out distance) && distance <= maxDistance && distance < nearest)
					{
						nearest = distance;
						hitInfo.transform = go.transform;
					}
				}
			}
			return nearest != float.MaxValue;
		}

		static bool Meets(Vector3 o, Vector3 d, Vector3 centre, Vector3 size, out float distance)
		{
			float[] origin = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z };
			float[] min = { centre.x - size.x / 2, centre.y - size.y / 2, centre.z - size.z / 2 };
			float[] max = { centre.x + size.x / 2, centre.y + size.y / 2, centre.z + size.z / 2 };
			float near = 0, far = float.MaxValue;
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				if (dir[i] == 0)
				{
					if (origin[i] < min[i] || origin[i] > max[i])
						return false;
					continue;
				}
				float t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			// A ray that starts inside a box hits it at distance 0 here; Unity reports no hit for
			// a collider the ray starts in.
			distance = near;
			return near <= far;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop; Unity clears it when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Engine.Write("PlayClipAtPoint " + (clip == null ? "" : clip.name));
		}
	}

	public class AudioListener : Behaviour { }

	public class Animator : Behaviour
	{
		public void Play(string stateName) { Engine.Write("Animator.Play " + stateName); }
	}

	/// <summary>The device's Java side: each call is logged with its class and method.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args) { Engine.Write("Android " + className + "." + methodName); }

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return Result<T>(methodName);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return Result<T>(methodName);
		}

		public T GetStatic<T>(string fieldName)
		{
			return Result<T>(fieldName);
		}

		/// <summary>
		/// Unity returns what the Java side gives back; here a string result is the member name
		/// itself, an object result a new wrapper named after it, and anything else the type's
		/// default.
		/// </summary>
		T Result<T>(string name)
		{
			if (typeof(T) == typeof(string))
				return (T)(object)name;
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(className + "." + name);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		public Color color = Color.white;

		/// <summary>Kept within 0..1, as Unity clamps it.</summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
	// The game's files only name this namespace in a using line.
	internal static class SceneManagementNamespace { }
}
