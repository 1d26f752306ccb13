// Shared test set-up: the engine's world is static, so tests run one at a time from a reset world.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
	}

	protected static GameObject Go(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>A GUITexture button covering the given screen square.</summary>
	protected static GUITexture Button(GameObject go, float x)
	{
		GUITexture t = go.AddComponent<GUITexture>();
		t.pixelInset = new Rect(x, 0, 50, 50);
		return t;
	}

	/// <summary>Press on the frame after, release on the one after that.</summary>
	protected static void Tap(float x)
	{
		Engine.Mouse(new Vector3(x + 10, 10, 0), true);
		Engine.Step();
		Engine.Mouse(new Vector3(x + 10, 10, 0), false);
		Engine.Step();
	}

	/// <summary>Press and hold for four frames, then release.</summary>
	protected static void Hold(float x)
	{
		Engine.Mouse(new Vector3(x + 10, 10, 0), true);
		Engine.Run(0.08f);
		Engine.Mouse(new Vector3(x + 10, 10, 0), false);
		Engine.Step();
	}

	protected static T Asset<T>(string name) where T : Object
	{
		return (T)Resources.Load(name, typeof(T));
	}

	protected static bool Logged(string line)
	{
		return Engine.Log.Contains(line);
	}

	protected static int Count(string line)
	{
		return Engine.Log.Count(l => l == line);
	}
}
