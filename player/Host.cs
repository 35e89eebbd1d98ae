// The host's part of Unity's player: frames, and the taps, drags, pinches and popup answers of a player on a phone.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host
{
	public const float Frame = 0.02f;

	/// <summary>Keeps PlayerPrefs in the file (none: in memory), and loads the Menu.</summary>
	public static void Start(string prefsFile)
	{
		PlayerPrefs.UseFile(prefsFile);
		Scenes.Register();
		Engine.Reset();
		Application.LoadLevel("Menu");
		Step();
		Step();
	}

	public static void Step()
	{
		Engine.Step(Frame);
		Input.Clear();
	}

	public static void Wait(float seconds)
	{
		for(int i = 0; i < Math.Round(seconds / Frame); i++)
			Step();
	}

	static bool OnScreen(GUIElement e)
	{
		Rect r = e.GetScreenRect();
		return r.x < Screen.width && r.x + r.width >= 0 && r.y < Screen.height && r.y + r.height >= 0;
	}

	/// <summary>The enabled GUI elements of active objects on the screen, from the top left.</summary>
	public static List<GUIElement> Visible()
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(GUIElement)).Cast<GUIElement>().Where(e => e.enabled && OnScreen(e))
			.OrderByDescending(e => Math.Round(e.GetScreenRect().y)).ThenBy(e => e.GetScreenRect().x).ToList();
	}

	/// <summary>A finger and the mouse go down at the centre of the named element for one frame.</summary>
	public static bool Tap(string name)
	{
		GUIElement e = Visible().FirstOrDefault(v => v.name == name && v is GUITexture);
		if(e == null)
		{
			Console.WriteLine("(no " + name + " on the screen)");
			return false;
		}
		Rect r = e.GetScreenRect();
		Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		Input.mouseDown = Input.mouseHeld = true;
		Input.touches = new[] { new Touch { position = Input.mousePosition, phase = TouchPhase.Began } };
		Step();
		return true;
	}

	/// <summary>One frame of a finger and the mouse moving dx pixels sideways.</summary>
	public static void Drag(float dx)
	{
		Input.mouseHeld = true;
		Input.mouseX = dx;
		Input.touches = new[] { new Touch { position = new Vector2(640 + dx, 400), deltaPosition = new Vector2(dx, 0), phase = TouchPhase.Moved } };
		Step();
	}

	/// <summary>One frame of two fingers moving d pixels apart (closer when d is negative).</summary>
	public static void Pinch(float d)
	{
		Input.touches = new[] {
			new Touch { position = new Vector2(540 - d / 2, 400), deltaPosition = new Vector2(-d / 2, 0), phase = TouchPhase.Moved },
			new Touch { position = new Vector2(740 + d / 2, 400), deltaPosition = new Vector2(d / 2, 0), phase = TouchPhase.Moved } };
		Step();
	}

	/// <summary>What the walk animation of the named object would do: it stands at the point.</summary>
	public static bool Move(string name, Vector3 to)
	{
		GameObject g = GameObject.Find(name);
		if(g == null)
		{
			Console.WriteLine("(no " + name + " in the scene)");
			return false;
		}
		g.transform.position = to;
		Step();
		return true;
	}

	/// <summary>The phone's popup answers as its buttons do.</summary>
	public static bool Answer(bool yes)
	{
		GameObject dialog = GameObject.Find("WP8Dialog");
		if(dialog == null)
		{
			Console.WriteLine("(no popup is open)");
			return false;
		}
		dialog.SendMessage(yes ? "OnOkDel" : "OnCancelDel");
		Step();
		return true;
	}

	public static string Look()
	{
		List<string> lines = new List<string> { "scene " + Application.loadedLevelName + (Camera.main ? ", field of view " + Math.Round(Camera.main.fieldOfView, 1) : "") };
		foreach(GUIElement e in Visible())
		{
			GUIText text = e as GUIText;
			GUITexture tex = e as GUITexture;
			lines.Add("  " + e.name + (text != null ? ": " + (text.text ?? "").Replace("\n", " | ") : tex.texture != null && tex.texture.name != e.name ? " [" + tex.texture.name + "]" : ""));
		}
		foreach(MNWP8Dialog dialog in UnityEngine.Object.FindObjectsOfType(typeof(MNWP8Dialog)))
			lines.Add("  popup: " + dialog.title + " - " + dialog.message + " (answer yes|no)");
		return string.Join(Environment.NewLine, lines);
	}
}
