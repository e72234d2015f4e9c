// Stand-in for the Unity player: starts the script and runs 100 frames.
using System.Reflection;
using UnityEngine;

public static class Player {
	public static void Main (string[] args) {
		CachingLoadExample example = new CachingLoadExample { BundleURL1 = args[0], BundleURL2 = args[1], BundleURL3 = args[2] };
		typeof (CachingLoadExample).GetMethod ("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (example, null);
		for (int frame = 0; frame < 100; frame++)
			MonoBehaviour.Update ();
	}
}
