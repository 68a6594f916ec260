/*
 * Drives the menu and showAd scripts through the runner one frame at a time and checks the lines
 * printed by the UnityEngine types and the saved PlayerPrefs. Open resets the static state that
 * carries over between tests and creates a menu, and Frame captures one frame's output. Clicks are
 * chosen to land inside rectangles listed in MenuDrawn.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the scripts and the engine keep static state.
public class MenuTests
{
	/// <summary>
	/// The menu's six draws in order. Rectangles are x, y, width, height, so the music button
	/// covers x 632 to 760 and y 360 to 422.
	/// </summary>
	const string MenuDrawn = "texture 200 10 400 182 texTitle\nbutton 632 360 128 62 musicOff\n"
		+ "button 504 288 128 62 texSoundOn\nbutton 312 216 176 72 missionBtn\n"
		+ "button 40 360 128 62 texApp\nbutton 168 288 128 62 texShare\n";

	/// <summary>
	/// Settings are set before Create because Create calls Start, and the first test shows Start
	/// rewriting an unknown value such as "maybe" to "True".
	/// </summary>
	static menu Open(string music, string sound)
	{
		PlayerPrefs.SetString("MusicOn", music);
		PlayerPrefs.SetString("SoundOn", sound);
		menu.isQuit = false;
		menu.isPlay = false;
		Application.ended = false;
		return (menu) Runner.Create(typeof(menu));
	}

	// Runs one frame through the runner and returns what it printed.
	static string Frame(MonoBehaviour component, string line)
	{
		StringWriter printed = new StringWriter();
		// Console output stays redirected after the frame. Each call swaps in a fresh writer, so
		// earlier output is not mixed in.
		Console.SetOut(printed);
		Runner.Frame(component, line);
		return printed.ToString();
	}

	[Fact]
	public void MenuOpensWithItsTexturesAndNormalisedSettings()
	{
		menu m = Open("False", "maybe");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("texShare1", m.texShare.hover.background.name);
		// SetActive prints only on a change from its default of active, so "MenuAudio off" appears
		// only because music was saved as "False".
		Assert.Equal("MenuAudio off\n" + MenuDrawn, Frame(m, ""));
	}

	[Fact]
	public void MusicButtonFlipsTheSavedSettingAndTheMenuAudio()
	{
		menu m = Open("True", "True");
		Frame(m, "click 650 380");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Contains("MusicOn\tFalse", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt")));
		// Update runs before OnGUI, so a click's effect on the audio shows only in the next frame.
		// This second click flips the setting back to "True", which the following frame reports as
		// "on".
		Assert.StartsWith("MenuAudio off\n", Frame(m, "click 650 380"));
		Assert.StartsWith("MenuAudio on\n", Frame(m, ""));
	}

	[Fact]
	public void SoundButtonFlipsTheSetting()
	{
		menu m = Open("True", "True");
		Frame(m, "click 520 300");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Frame(m, "click 520 300");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void PlayButtonStartsTheIndicatorThenLoadsLevelOne()
	{
		string printed = Frame(Open("True", "True"), "click 400 250");
		Assert.Contains("activity indicator style Large\nactivity indicator started\nload level 1\nad shown\n", printed);
		Assert.True(menu.isPlay);
		Assert.True(Application.ended);
	}

	[Theory]
	[InlineData("click 100 380", "open https://play.google.com/store/apps/developer?id=example-developer\nad shown\n")]
	[InlineData("click 200 300", "open https://play.google.com/store/apps/details?id=com.example.commando.counter.attack\nad shown\n")]
	public void StoreButtonsOpenTheirOwnPageAndShowAnAd(string click, string done)
	{
		string printed = Frame(Open("True", "True"), click);
		Assert.Contains(done, printed);
		// Two parts after splitting means exactly one "open " line was printed.
		Assert.Equal(2, printed.Split("open ").Length);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogThatEscapeOrNoCloses()
	{
		menu m = Open("False", "True");
		Frame(m, "");
		string dialog = "texture 200 120 440 264 texQuit\nbutton 240 264 128 62 exit\nbutton 456 264 128 62 no\n";
		Assert.Equal(dialog, Frame(m, "key Escape"));
		Assert.Equal(MenuDrawn, Frame(m, "key Escape"));
		Frame(m, "key Escape");
		// (470, 280) falls inside the "no" button, which covers x 456 to 584 and y 264 to 326.
		Frame(m, "click 470 280");
		Assert.Equal(MenuDrawn, Frame(m, ""));
		Frame(m, "key Escape");
		Assert.Contains("\nquit\n", Frame(m, "click 250 280"));
		Assert.True(Application.ended);
	}

	[Fact]
	public void ShowAdClickDrawsTheLabelInThatFrameOnly()
	{
		MonoBehaviour screen = Runner.Create(typeof(showAd));
		Assert.Equal("button 50 50 200 200 Show Ads\nlabel 0 0 100 100 click\n", Frame(screen, "click 60 60"));
		Assert.Equal("button 50 50 200 200 Show Ads\n", Frame(screen, ""));
	}
}
