using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitleTests {

	// Starts the player on the title screen with this best score saved, and keeps what is printed.
	public static StringWriter start(int best) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		PlayerPrefs.SetInt("punteggiomassimo", best);
		Time.timeScale = 1;
		Engine.quit = false;
		Program.start();
		return output;
	}

	public static bool drew(string line) {
		return Engine.drawn.Exists(l => l.StartsWith(line));
	}

	[Fact]
	public void recordShowsOnlyWhenABestIsSavedAndPlayLoadsTheGame() {
		start(0);
		Assert.True(drew("label"));
		Assert.True(drew("button \"play\""));
		Assert.True(drew("button \"quit\""));
		Assert.False(drew("button \"record"));

		start(7);
		Assert.True(drew("button \"record: 7\""));
		Program.command("tap 240 380");
		Assert.False(drew("button \"play\""));
		Assert.True(drew("label \"0/7\""));
	}
}
