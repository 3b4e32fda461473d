// Stand-in for Unity's PlayerPrefs: saved settings, kept in memory; a missing key reads 0 or "".
using System.Collections.Generic;

namespace UnityEngine {

	public static class PlayerPrefs {

		/// <summary>
		/// Unlike Unity, which stores these on disk, values here end with the process.
		/// </summary>
		static Dictionary<string, object> saved = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			return saved.TryGetValue (key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt (string key, int value) {
			saved [key] = value;
		}

		public static string GetString (string key) {
			return saved.TryGetValue (key, out object value) && value is string text ? text : "";
		}

		public static void SetString (string key, string value) {
			saved [key] = value;
		}

		public static bool HasKey (string key) {
			return saved.ContainsKey (key);
		}

		public static void DeleteAll () {
			saved.Clear ();
		}
	}
}
