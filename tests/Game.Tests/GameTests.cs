/*
 * Xunit tests that drive the whole game through Program.command. They check the text lines that
 * Engine.drawn kept for the last frame and what was written to the console. Each test calls start,
 * which sends Console output to a fresh StringWriter, sets a best score, resets timeScale and the
 * quit flag, and builds the title. play also taps the play button and returns the new level's
 * Drawer, so a test can change its fields. said drains the captured output, so later assertions
 * see only new text.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	static StringWriter output;

	// Starts the player on the title screen with this best score saved.
	static void start(int best) {
		output = new StringWriter();
		Console.SetOut(output);
		// Goes into the in-memory table that GetInt reads, so the title sees it without any file.
		PlayerPrefs.SetInt("punteggiomassimo", best);
		// A test that ends paused could leave timeScale at 0, because engine state is static. At
		// 0, FixedUpdate is skipped and deltaTime is zero.
		Time.timeScale = 1;
		Engine.quit = false;
		Program.start();
	}

	static Drawer play(int best) {
		start(best);
		// 240, 380 falls on the title's play button, so this loads level 1, and command runs that
		// level's first frame.
		Program.command("tap 240 380");
		return Program.cam.GetComponent<Drawer>();
	}

	// What was printed since the last call.
	static string said() {
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		return s;
	}

	static bool drew(string line) {
		// Matches by prefix, so a test can pin only the start of a line, such as a texture's name
		// and x.
		return Engine.drawn.Exists(l => l.StartsWith(line));
	}

	static string first(string what) {
		return Engine.drawn.Find(l => l.Contains(what));
	}

	static float x(string line) {
		// Reads the first number after the opening bracket, which is the rect's x: for texture
		// cloud (-12.5, 40, 120, 60) it gives -12.5.
		return float.Parse(line.Substring(line.IndexOf('(') + 1).Split(',')[0], CultureInfo.InvariantCulture);
	}

	[Fact]
	public void recordShowsOnlyWhenABestIsSavedAndPlayLoadsTheGame() {
		start(0);
		Assert.True(drew("label"));
		Assert.True(drew("button \"play\""));
		Assert.True(drew("button \"quit\""));
		Assert.False(drew("button \"record"));
		Assert.Contains("banner shown", said());

		start(7);
		Assert.True(drew("button \"record: 7\""));
		said();
		Program.command("tap 240 380");
		Assert.False(drew("button \"play\""));
		Assert.True(drew("label \"0/7\""));
		Assert.Contains("banner hidden", said());
	}

	[Fact]
	public void quitAndEscapeEndTheGame() {
		start(0);
		// 240, 500 is the title's quit button.
		Program.command("tap 240 500");
		Assert.True(Engine.quit);
		Assert.Contains("banner destroyed", said());

		start(0);
		Program.command("escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void cloudsEnterFromTheLeftEachPeriodAndDriftRight() {
		start(0);
		Assert.True(drew("texture background (0, 0, 480, 800)"));
		Assert.Equal(2, Engine.drawn.FindAll(l => l.StartsWith("texture cloud")).Count);
		float before = x(first("cloud"));
		// One frame is enough to see the cloud move: 0.01 s at 60 frames per second.
		Program.command("run 0.01");
		Assert.True(x(first("cloud")) > before);

		Program.command("run 4.1");
		Assert.Equal(3, Engine.drawn.FindAll(l => l.StartsWith("texture cloud")).Count);
		Assert.True(x(Engine.drawn.FindLast(l => l.StartsWith("texture cloud"))) < -100);
	}

	[Fact]
	public void swipesScrollAndWrapTheStripAndTheStabiliserSettlesIt() {
		play(0);
		Program.command("swipe 40");
		Assert.True(drew("texture star.tile (0, 108"));
		Assert.True(drew("texture circle.tile (120, 108"));

		play(0);
		Program.command("swipe -40");
		Assert.True(drew("texture square.tile (0, 108"));
		Assert.True(drew("texture circle.tile (360, 108"));

		play(0);
		Program.command("swipe 10");
		Program.command("run 1");
		Assert.True(drew("texture circle.tile (0, 108"));
		Assert.True(drew("texture star.tile (360, 108"));
	}

	[Fact]
	public void aShapeUnderItsTileScoresOnceAndAMissResetsPointsAndSavesTheBest() {
		Drawer d = play(0);
		// Only the circle stays in abstractItems, and the test then expects a success.
		d.abstractItems.RemoveRange(1, 3);
		said();
		Program.command("run 6");
		Assert.True(drew("texture circle.success"));
		Assert.True(drew("label \"+1\""));
		Assert.True(drew("label \"1/0\""));
		Assert.Contains("sound: success plays", said());
		Program.command("run 1");
		Assert.True(drew("label \"1/0\""));

		// Half a tile off, which getItemInDrawer refuses.
		d.stabilizzatore = false;
		Program.command("swipe -20");
		Program.command("run 1");
		Assert.True(drew("texture circle.fail"));
		Assert.True(drew("label \"0/1\""));
		Assert.Contains("sound: fail plays", said());
		Assert.Equal(1, PlayerPrefs.GetInt("punteggiomassimo"));
	}

	[Fact]
	public void aMissNotAboveTheBestLeavesItSaved() {
		Drawer d = play(5);
		d.stabilizzatore = false;
		Program.command("swipe -20");
		Program.command("run 6");
		Assert.True(drew("label \"0/5\""));
		Assert.Equal(5, PlayerPrefs.GetInt("punteggiomassimo"));
	}

	[Fact]
	public void onlyAPointNearATileEdgeFindsAShape() {
		Drawer d = play(0);
		Assert.Equal("circle", d.getItemInDrawer(30));
		Assert.Equal("square", d.getItemInDrawer(100));
		Assert.Equal("", d.getItemInDrawer(40));
		// With the strip 90 px left, 260 is nearer the edge on its right, at 270.
		d.stabilizzatore = false;
		Program.command("swipe -30");
		Assert.Equal("star", d.getItemInDrawer(260));
	}

	[Fact]
	public void pauseFreezesTimeAndMusicAndShowsTheBannerUntilResumed() {
		play(0);
		Program.command("run 3");
		said();
		// 50, 50 hits the pause button. The shape drawn in that frame must still be drawn a second
		// later, because time is frozen.
		Program.command("tap 50 50");
		string shape = first(".shape");
		Program.command("run 1");
		Assert.True(drew(shape));
		Assert.True(drew("button \"termina\""));
		string s = said();
		Assert.Contains("banner shown", s);
		Assert.Contains("sound: soundtrack paused", s);

		// 240, 300 is the resume button.
		Program.command("tap 240 300");
		Program.command("run 0.1");
		Assert.False(drew(shape));
		s = said();
		Assert.Contains("banner hidden", s);
		Assert.Contains("sound: soundtrack plays", s);

		Program.command("escape");
		Assert.True(drew("button \"riprendi\""));
		Program.command("escape");
		Assert.False(drew("button \"riprendi\""));
	}

	[Fact]
	public void terminaSavesTheBestAndTheTitleShowsTheRecord() {
		Drawer d = play(0);
		d.abstractItems.RemoveRange(1, 3);
		Program.command("run 6");
		Program.command("tap 50 50");
		said();
		// 240, 460 is termina, which returns to the title.
		Program.command("tap 240 460");
		Assert.Contains("banner destroyed", said());
		Assert.True(drew("button \"record: 1\""));
		Assert.Equal(1, PlayerPrefs.GetInt("punteggiomassimo"));
	}
}
