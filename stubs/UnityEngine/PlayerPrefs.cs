// Stands in for Unity's engine: PlayerPrefs, kept in a plain text file that the host names, one key
// a line as "type KEY = value", for a person to read and edit. A missing key, or one of another
// type, reads 0, 0f or "". DeleteKey and HasKey are left out.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static string path;
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (System.StringComparer.Ordinal);

		internal static void Load (string file)
		{
			path = file;
			values.Clear ();
			if (!File.Exists (file))
				return;
			foreach (string line in File.ReadAllLines (file)) {
				int space = line.IndexOf (' '), equals = line.IndexOf (" = ");
				if (space < 0 || equals < space)
					continue;
				string type = line.Substring (0, space), key = line.Substring (space + 1, equals - space - 1), text = line.Substring (equals + 3);
				if (type == "int")
					values[key] = int.Parse (text, CultureInfo.InvariantCulture);
				else if (type == "float")
					values[key] = float.Parse (text, CultureInfo.InvariantCulture);
				else
					values[key] = text;
			}
		}

		public static void Save ()
		{
			File.WriteAllLines (path, values.Select (v => (v.Value is int ? "int " : v.Value is float ? "float " : "string ")
				+ v.Key + " = " + System.Convert.ToString (v.Value, CultureInfo.InvariantCulture)));
		}

		static T Get<T> (string key, T otherwise)
		{
			return values.TryGetValue (key, out object value) && value is T found ? found : otherwise;
		}

		public static int GetInt (string key) { return Get (key, 0); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static string GetString (string key) { return Get (key, ""); }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
	}
}
