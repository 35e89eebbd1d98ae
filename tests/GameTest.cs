using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the host afresh: empty PlayerPrefs, the game's static fields at their defaults, the Menu loaded.</summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(log);
		foreach(Type t in typeof(GameManager).Assembly.GetTypes().Concat(typeof(iTween).Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters && t != typeof(GameEnums)))
			foreach(FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		AudioListener.volume = 1;
		Host.Start(null);
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Log { get { return log.ToString(); } }
	protected static bool Shows(string name) { return Host.Visible().Any(e => e.name == name); }
	protected static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }
	protected static string Texture(string name) { return GameObject.Find(name).guiTexture.texture.name; }

	protected static void Tap(params string[] names)
	{
		foreach(string name in names)
			Assert.True(Host.Tap(name), name + " is not on the screen");
	}

	/// <summary>From the menu through the level picker of the theme into gun selection.</summary>
	protected static void ToGunSelection(int theme, int nextTaps = 0)
	{
		Host.Wait(1);
		Tap("PLAY");
		for(int i = 0; i < nextTaps; i++)
			Tap(theme == 1 ? "NEXT" : "NEXT1");
		Tap("SATRT MISSION " + theme);
		Host.Step();
	}

	/// <summary>Into level 1 + nextTaps of the theme, past the details panel; the in-game help counts as shown.</summary>
	protected static void ToLevel(int theme, int nextTaps = 0)
	{
		PlayerPrefs.SetInt(GameEnums.ShownGameHelp, 1);
		StaticVariables._unlockedLevels = StaticVariables._unlockedLevels1 = nextTaps + 1;
		ToGunSelection(theme, nextTaps);
		Tap("GUNSELECTION_PLAY");
		Host.Wait(3.1f);
		Tap("PLAYMISSION");
	}
}
