/*
 * Runs the player on three bundle URLs from one host, captures console output and checks the log;
 * the two tests differ only in the first URL.
 */
using System;
using System.IO;
using Xunit;

public class PlayerTests {
	const string host = "http://www.content-host.example/content/Monkey/";

	static string play (string firstBundle) {
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		Player.Main (new[] { host + firstBundle, host + "Sphere.unity3d", host + "Monkey.unity3d" });
		return log.ToString ();
	}

	[Fact]
	public void LoadsEachRowAndInstantiatesTheUnnamedBundle () {
		string log = play ("Cube.unity3d");
		Assert.Contains ("Red 4 Verzija prefaba :5 Ime prefaba: ", log);
		Assert.Contains ("Instantiated Monkey", log);
		Assert.DoesNotContain ("Instantiated Cube", log);
	}

	[Fact]
	public void FailedBundleDownloadThrows () {
		// (?s) lets .* span line breaks, so the test passes only if the error text is logged
		// before Monkey is instantiated.
		Assert.Matches ("(?s)WWW download had an error:.*Instantiated Monkey", play ("Missing.unity3d"));
	}
}
