using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One start of the game through the host of example/, with its own save file in a temporary folder.
/// </summary>
public sealed class Play : IDisposable
{
	readonly string folder = Directory.CreateTempSubdirectory ("drive").FullName;
	public readonly StringWriter Output = new StringWriter ();
	public Host Host;

	public Play ()
	{
		Host = new Host (SaveFile, Output);
	}

	public string SaveFile { get { return Path.Combine (folder, "save.txt"); } }

	/// <summary>NEW GAME from the menu, with the tutorial closed.</summary>
	public static Play NewGame ()
	{
		Play play = new Play ();
		play.Host.Click ("NEW_GAME");
		play.Host.Frames (5);
		play.Host.Click ("TUT_OK");
		play.Host.Frames (5);
		return play;
	}

	/// <summary>A new game, saved, edited in its save file as a person would, then continued from the menu.</summary>
	public static Play Saved (params string[] lines)
	{
		Play play = NewGame ();
		play.Host.Quit ();
		var file = File.ReadAllLines (play.SaveFile).ToList ();
		foreach (string line in lines) {
			file.RemoveAll (l => l.StartsWith (line.Substring (0, line.IndexOf (" = ") + 3)));
			file.Add (line);
		}
		File.WriteAllLines (play.SaveFile, file);
		play.Host = new Host (play.SaveFile, play.Output);
		play.Host.Click ("CONTINUE");
		play.Host.Frames (5);
		return play;
	}

	public Dictionary<string, string> SavedValues ()
	{
		Host.Quit ();
		return File.ReadAllLines (SaveFile).ToDictionary (l => l.Substring (l.IndexOf (' ') + 1, l.IndexOf (" = ") - l.IndexOf (' ') - 1), l => l.Substring (l.IndexOf (" = ") + 3));
	}

	public GameObject Find (string name)
	{
		return Host.Find (name);
	}

	public bool Shown (string name)
	{
		GameObject go = Host.Find (name);
		return go != null && go.activeInHierarchy;
	}

	public string Text (string name)
	{
		return Host.Find (name).GetComponent<TextMesh> ().text;
	}

	/// <summary>The number in a text such as "PRICE: 1L - 7 $".</summary>
	public int Number (string name)
	{
		return int.Parse (new string (Text (name).Split (new[] { '-', ':' }).Last ().Where (char.IsDigit).ToArray ()));
	}

	/// <summary>No script failed while the game ran.</summary>
	public void Dispose ()
	{
		Directory.Delete (folder, true);
		Xunit.Assert.DoesNotContain ("error: ", Output.ToString ());
	}
}
