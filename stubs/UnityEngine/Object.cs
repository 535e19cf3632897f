// A stand-in for the Unity engine: objects, their components and the plain assets the scripts use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject (prefab.name + "(Clone)");
			copy.tag = prefab.tag;
			copy.transform.position = position;
			foreach (Component part in prefab.components) {
				if (part is Transform) {
					continue;
				}
				Component clone = (Component)part.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is Renderer) {
					((Renderer)clone).material = (Material)((Renderer)part).material.MemberwiseClone ();
				}
				copy.components.Add (clone);
			}
			Loop.Wake (copy);
			return copy;
		}

		public static void Destroy (Object obj)
		{
			((GameObject)obj).destroyed = true;
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (GameObject gameObject in Loop.Live ()) {
				found.AddRange (gameObject.components.FindAll (part => part is T).ConvertAll (part => (T)part));
			}
			return found.ToArray ();
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool destroyed;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Loop.objects.Add (this);
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }

		public T AddComponent<T> () where T : Component, new()
		{
			T part = new T ();
			part.gameObject = this;
			components.Add (part);
			return part;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (part => part is T);
		}

		public static GameObject Find (string name)
		{
			return Loop.Live ().Find (gameObject => gameObject.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake;
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Loop.Run (this, routine);
			return new Coroutine ();
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public void Translate (Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Material : Object
	{
		public Color color = new Color (1, 1, 1, 1);
		public Texture mainTexture;

		public void SetTexture (string propertyName, Texture texture)
		{
			mainTexture = texture;
		}
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;

		public void Play ()
		{
			PlayOneShot (clip);
		}

		public void PlayOneShot (AudioClip clip)
		{
			System.Console.WriteLine ("sound: " + clip.name);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			PlayOneShot (clip);
		}
	}

	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	/// <summary>A box of the given size around its object's position, hit by taps.</summary>
	public class Collider2D : Component
	{
		public bool enabled = true;
		public Vector2 size = new Vector2 (1, 1);
	}

	/// <summary>Screen points are world points here.</summary>
	public class Camera
	{
		public static Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}
}
