using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class GameTests {
	// Clicks on the 2048x1536 mode screen: the Day, Night and Back buttons, and a point on none.
	const string Day = "600 900", Night = "1400 900", Back = "100 1300", NoButton = "1000 100";

	/// <summary>
	/// Starts the built example with a click and saved settings, and returns the lines it prints.
	/// </summary>
	static string[] Run (string click, params string[] settings){
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "example.dll"));
		foreach (string arg in click.Split(' '))
			start.ArgumentList.Add(arg);
		foreach (string setting in settings)
			start.ArgumentList.Add(setting);
		using Process process = Process.Start(start);
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.Equal(0, process.ExitCode);
		return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void ModeScreenSavesTheModeAndLoadsItsLevel (){
		string[] day = Run(Day);
		Assert.Contains("DrawTexture bgTexture at (0, 0, 2048, 1536)", day);
		Assert.Contains("button_Sound playing: True", day);
		Assert.Contains("night: 0", day);
		Assert.Contains("level loaded: mission", day);
		string[] night = Run(Night);
		Assert.Contains("night: 1", night);
		Assert.Contains("level loaded: mission_N", night);
		Assert.Contains("level loaded: mission", Run(Back));
		Assert.Contains("button_Sound playing: False", Run(Day, "FX=1"));
		Assert.Contains("level loaded: none", Run(NoButton));
	}

	[Fact]
	public void KeptSoundWinsAndMusicFollowsSettings (){
		string[] output = Run(Day);
		int alive = Array.IndexOf(output, "Sound objects alive: 1");
		Assert.Equal("backGround_Music playing: True", output[alive + 1]);
		Assert.DoesNotContain(Run(Day, "Music=1"), line => line.StartsWith("backGround_Music"));
		Assert.Contains("backGround_Music playing: False", Run(Day, "BackSound=1"));
	}

	[Fact]
	public void SavedLevelLeavesOnlyItsSlotActive (){
		Assert.Contains("Level_Mission_01 active: 2", Run(Day, "SelectLevel=3"));
		Assert.Contains("Level_Mission_01 active: 0 1 2 3 4 5 6 7 8 9", Run(Day));
	}

	[Fact]
	public void SavedMissionIsLogged (){
		Assert.Contains("Mission 2", Run(Day, "SelectMission=2"));
		Assert.DoesNotContain(Run(Day, "SelectMission=5"), line => line.StartsWith("Mission"));
	}

	[Fact]
	public void CameraTurnsAroundY (){
		// Ten frames at 1/60 s: each turns by the step, which grows by speed 2 times the frame time.
		Assert.Contains("camera Y: 11.833331", Run(Day));
	}

	[Fact]
	public void MobileSetUpEnablesMultiTouchAndDrawsTheMenu (){
		string[] output = Run(Night);
		Assert.Contains("multi-touch: True", output);
		Assert.Contains("Box \"Loader Menu\" at (10, 10, 100, 90)", output);
	}
}
