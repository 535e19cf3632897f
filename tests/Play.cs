using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the host for each test and keeps what it prints.</summary>
public abstract class Play
{
	StringWriter output = new StringWriter ();

	protected Play ()
	{
		Console.SetOut (output);
		Host.Start ();
		Loop.Frame ();
	}

	/// <summary>Runs host commands and gives back what they printed.</summary>
	protected string Do (params string[] commands)
	{
		int from = output.GetStringBuilder ().Length;
		foreach (string command in commands) {
			Host.Run (command);
		}
		return output.ToString ().Substring (from);
	}

	/// <summary>Loads a scene and runs its first frame.</summary>
	protected static void Load (string scene)
	{
		Loop.Load (scene);
		Loop.Frame ();
	}

	/// <summary>Loads a mode without its spawner, so only a test's own items fall.</summary>
	protected static T Quiet<T> (string scene) where T : Component
	{
		Load (scene);
		T spawner = Find<T> ("spawner");
		UnityEngine.Object.Destroy (spawner.gameObject);
		foreach (Collider item in Clones ()) {
			UnityEngine.Object.Destroy (item.gameObject);
		}
		Loop.Frame ();
		return spawner;
	}

	/// <summary>The items that were dropped or spat, falling or rising.</summary>
	protected static Collider[] Clones ()
	{
		return Array.FindAll (UnityEngine.Object.FindObjectsOfType<Collider> (), item => item.gameObject.name.EndsWith ("(Clone)"));
	}

	/// <summary>A copy of a scene's prefab in lane 1..5 at height y; it moves from the next frame.</summary>
	protected static GameObject Drop (GameObject prefab, int lane, float y)
	{
		return (GameObject)UnityEngine.Object.Instantiate (prefab, new Vector3 (2 * lane - 6, y, 0), Quaternion.identity);
	}

	/// <summary>Drops an item where it meets what lies there, and gives back what that frame printed.</summary>
	protected string Meet (GameObject prefab, int lane, float y)
	{
		Drop (prefab, lane, y);
		return Do ("wait 0.02");
	}

	protected static T Find<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static Vector3 At (string name)
	{
		return GameObject.Find (name).transform.position;
	}

	protected static string Texture (string name)
	{
		return GameObject.Find (name).renderer.material.mainTexture.name;
	}

	protected static string Sprite (GameObject shown)
	{
		return shown.GetComponent<SpriteRenderer> ().sprite.name;
	}

	protected static bool Shown (string name)
	{
		return GameObject.Find (name).renderer.enabled;
	}

	protected static string Text (string name)
	{
		return Find<TextMesh> (name).text;
	}
}
