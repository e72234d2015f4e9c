// Stand-in for the Unity engine: only the members the script uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Only logs the name and returns nothing, unlike Unity, which returns a clone.
		/// </summary>
		public static void Instantiate (Object original) {
			Debug.Log ("Instantiated " + original.name);
		}
	}

	public class MonoBehaviour : Object {
		static List<IEnumerator> routines = new List<IEnumerator> ();

		public void StartCoroutine (IEnumerator routine) {
			if (step (routine))
				routines.Add (routine);
		}

		// One frame: a step of each routine
		public static void Update () {
			foreach (IEnumerator routine in routines.ToArray ())
				if (!step (routine))
					routines.Remove (routine);
		}

		static bool step (IEnumerator routine) {
			try {
				return routine.MoveNext ();
			} catch (Exception e) {
				Debug.Log (e);
				return false;
			}
		}
	}

	public class WWW : IDisposable {
		public bool isDone = true;
		public float progress = 1;
		public string error;
		public string data;

		public WWW (string url) {
			try {
				data = new HttpClient ().GetStringAsync (url).GetAwaiter ().GetResult ();
			} catch (Exception e) {
				error = e.Message;
			}
		}

		/// <summary>
		/// Ignores the version and caches nothing, unlike Unity, which caches by version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload (string url, int version) {
			return new WWW (url);
		}

		// A bundle's text is the name of its main asset
		public AssetBundle assetBundle => new AssetBundle { mainAsset = new Object { name = data } };

		public void Dispose () { }
	}

	public class AssetBundle {
		public Object mainAsset;

		public void Unload (bool unloadAllLoadedObjects) { }
	}

	public static class Caching {
		public static bool ready = true;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
