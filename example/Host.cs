// Plays Unity's part for the scripts: starts the game on the stand-in engine with the save file it
// is given, builds the levels that are loaded (Scenes), runs the frames and feeds the player's
// input. Each Host is a fresh start of the program: the scripts' statics begin at their defaults.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	readonly TextWriter output;
	readonly Scenes scenes = new Scenes ();

	public Host (string saveFile, TextWriter output)
	{
		this.output = output;
		System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		foreach (Type type in typeof(Game).Assembly.GetTypes ())
			if (!type.ContainsGenericParameters)
				foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsLiteral && !field.IsInitOnly)
						field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
		Engine.Reset ();
		PlayerPrefs.Load (saveFile);
		Engine.BuildLevel = scenes.Build;
		Engine.ClipPlayed = clip => output.WriteLine ("sound: " + clip.name);
		Engine.ScriptFailed = e => output.WriteLine ("error: " + e.GetType ().Name + ": " + e.Message);
		Engine.LoadLevel (0);
	}

	public GameObject Find (string name)
	{
		return Engine.objects.FirstOrDefault (go => go.name == name);
	}

	public void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	/// <summary>Releases the left button over the object for one frame; false, with no frame run, where it can't be clicked.</summary>
	public bool Click (string name)
	{
		GameObject go = Find (name);
		if (go == null || !go.activeInHierarchy || go.GetComponent<Collider> () == null) {
			output.WriteLine ("cannot click " + name + ": it is not shown or has no collider");
			return false;
		}
		Input.pointer = go;
		Input.released = true;
		Engine.Frame ();
		Input.released = false;
		Input.pointer = null;
		return true;
	}

	public void Key (KeyCode key)
	{
		Input.held.Add (key);
		Engine.Frame ();
		Input.held.Remove (key);
	}

	public void Drive (float vertical, float horizontal)
	{
		Input.axes["Vertical"] = vertical;
		Input.axes["Horizontal"] = horizontal;
	}

	/// <summary>Puts the player's active car at the object, its speed as it was.</summary>
	public bool Goto (string name)
	{
		GameObject target = Find (name);
		GameObject car = Engine.objects.FirstOrDefault (go => go.tag == "Player" && go.activeInHierarchy);
		if (target == null || car == null) {
			output.WriteLine ("cannot go to " + name);
			return false;
		}
		car.transform.position = target.transform.position;
		return true;
	}

	public void Show ()
	{
		output.WriteLine ("level " + Application.loadedLevel + ", money " + Game.PLAYER_MONEY + ", fuel " + Game.PLAYER_BENZIN
			+ ", player level " + Game.PLAYER_LEVEL + ", xp " + Game.PLAYER_XP + ", alertness " + Game.PLAYER_EYE
			+ ", weather " + Game.WEATHER + ", time " + Game.TIME + ", car " + Game.CAR_SELECT + ", current car " + Game.CURRENT_CAR
			+ ", speed " + CarControllerV2.Speed.ToString ("0.0") + ", time scale " + Time.timeScale);
		foreach (GameObject go in Engine.objects)
			if (go.activeInHierarchy && go.GetComponent<TextMesh> () != null)
				output.WriteLine (go.name + ": " + go.GetComponent<TextMesh> ().text);
		output.WriteLine ("lights on: " + string.Join (" ", Engine.objects.Where (go => go.activeInHierarchy && go.name.EndsWith (".light")).Select (go => go.name)));
		output.WriteLine ("clickable: " + string.Join (" ", Engine.objects.Where (go => go.activeInHierarchy && scenes.clickable.Contains (go)).Select (go => go.name)));
	}

	public void Prefs ()
	{
		foreach (var pair in PlayerPrefs.values)
			output.WriteLine (pair.Key + " = " + pair.Value);
	}

	public void Quit ()
	{
		PlayerPrefs.Save ();
	}

	/// <summary>Carries out one typed command; false at quit.</summary>
	public bool Command (string line)
	{
		string[] words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		string verb = words[0], argument = words.Length > 1 ? words[1] : "";
		if (verb == "quit")
			return false;
		if (verb == "frames" && int.TryParse (argument, out int count))
			Frames (count);
		else if (verb == "click")
			Click (argument);
		else if (verb == "key" && Enum.TryParse (argument, out KeyCode key))
			Key (key);
		else if (verb == "drive" && words.Length == 3 && float.TryParse (words[1], out float vertical) && float.TryParse (words[2], out float horizontal))
			Drive (vertical, horizontal);
		else if (verb == "goto")
			Goto (argument);
		else if (verb == "show")
			Show ();
		else if (verb == "prefs")
			Prefs ();
		else
			output.WriteLine ("unknown command: " + line.Trim () + " (frames N, click NAME, key NAME, drive V H, goto NAME, show, prefs, quit)");
		return true;
	}
}
