using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new session on the Unity stand-in: empty scene and prefs, time at 0.</summary>
public abstract class Stage
{
	protected Stage()
	{
		UnityHost.Reset();
		UnityHost.BuildLevel = Scenes.Build;
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static GameObject Make(string name, float x = 0f, float y = 0f, Transform parent = null) { return Scenes.Make(name, x, y, parent); }
	protected static T Add<T>(string name, float x = 0f, float y = 0f) where T : Component { return Make(name, x, y).AddComponent<T>(); }

	/// <summary>A draggable tool: the script with the renderer its scene gives it.</summary>
	protected static T Tool<T>(string name, float x = 0f, float y = 0f) where T : Component
	{
		GameObject go = Make(name, x, y);
		go.AddComponent<SpriteRenderer>();
		return go.AddComponent<T>();
	}

	protected static tk2dSprite Sprite(string name, float x = 0f, float y = 0f, float size = 1f)
	{
		tk2dSprite sprite = Add<tk2dSprite>(name, x, y);
		sprite.scale = new Vector3(size, size, 1f);
		return sprite;
	}

	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		UnityHost.Frame();
	}

	protected static void Pointer(float x, float y) { Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f)); }

	/// <summary>The player presses on the object, as Unity sends OnMouseDown to the collider under the pointer.</summary>
	protected static void Press(Component c)
	{
		Pointer(c.transform.position.x, c.transform.position.y);
		UnityHost.mouseHeld = true;
		c.gameObject.SendMessage("OnMouseDown");
	}

	/// <summary>Holds the pointer at x, y for some frames, each with its OnMouseDrag.</summary>
	protected static void Drag(Component c, float x, float y, int frames = 1)
	{
		Pointer(x, y);
		for (int i = 0; i < frames; i++)
		{
			UnityHost.Frame();
			c.gameObject.SendMessage("OnMouseDrag");
		}
	}

	protected static void Release(Component c)
	{
		UnityHost.mouseHeld = false;
		c.gameObject.SendMessage("OnMouseUp");
	}

	protected static void At(float x, float y, Vector3 p)
	{
		Assert.Equal(x, p.x, 2);
		Assert.Equal(y, p.y, 2);
	}
}

/// <summary>A scene's target object: records the messages it is sent.</summary>
public class Receiver : MonoBehaviour
{
	public readonly List<object> messages = new List<object>();
	void Done() { messages.Add("Done"); }
	void Done(tk2dSprite sprite) { messages.Add(sprite); }
}

/// <summary>The three drag events of a touch component, counted.</summary>
public class Events
{
	public int down, move, up;
	public Events(object drag)
	{
		drag.GetType().GetEvent("ActionDownEvent")?.AddEventHandler(drag, (System.Action)(() => down++));
		drag.GetType().GetEvent("ActionMoveEvent")?.AddEventHandler(drag, (System.Action)(() => move++));
		drag.GetType().GetEvent("ActionUpEvent")?.AddEventHandler(drag, (System.Action)(() => up++));
	}
}
