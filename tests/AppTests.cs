/*
 * Drives the started app with text commands (clicks on numbered elements, typed text, keys and
 * waits in seconds) and checks the screen dump it prints after each one. App.Steps gets the launch
 * arguments and the commands, and returns the startup output at index 0 followed by one output per
 * command. The indices below count each newline-separated command as its own step, so a Fill of n
 * values takes 2n indices. Each screen prints as "== name" followed by its numbered elements. On
 * the parameters screen, fields 9 to 13 hold the inhale, hold, exhale and hold seconds and then
 * the run time in minutes; 14 goes back and 15 submits.
 */
using System.Text.RegularExpressions;
using Xunit;

// One test for each thing the app does, through the started program, then the rules these rest on.
public class AppTests
{
	/// <summary>
	/// Android is the platform that shows number-pad buttons for the fields and the interstitial
	/// ad.
	/// </summary>
	const string Android = "--platform Android --language English";
	/// <summary>
	/// The editor platform shows text areas instead and never prints an interstitial line.
	/// </summary>
	const string Editor = "--platform WindowsEditor --language English";

	// Clicks the form's fields in turn and types a value into each: two commands a field.
	static string Fill(params string[] values)
	{
		string[] commands = new string[values.Length];
		for (int i = 0; i < values.Length; i++)
		{
			// Fields are numbered from 9, so Fill("5", "3") gives "click 9\ntype 5\nclick 10\ntype
			// 3".
			commands[i] = "click " + (9 + i) + "\ntype " + values[i];
		}
		return string.Join("\n", commands);
	}

	[Fact]
	public void MainMenuButtonsLeadWhereMainSays()
	{
		// Start, back (14), info, back (3), rate_me, then exit; rate_me prints an open line but
		// stays on main.
		var steps = App.Steps(Android, "click 2", "click 14", "click 4", "click 3", "click 5", "click 3");
		Assert.Contains("== main\n1 label \"Breathing \\nsimulator\"\n2 button \"start\"\n3 button \"exit\"\n4 button \"info\"\n5 button \"rate_me\"\n", steps[0]);
		Assert.Contains("== parameters\n", steps[1]);
		Assert.Contains("== main\n", steps[2]);
		Assert.Contains("== info\n", steps[3]);
		Assert.Contains("== main\n", steps[4]);
		Assert.StartsWith("open market://details?id=com.telmetor.breathingexercises\n== main", steps[5]);
		Assert.Equal("quit\n", steps[6]);
	}

	[Fact]
	public void MainMenuIsLocalizedAndEscapeQuitsOnAndroidAndWindows()
	{
		var steps = App.Steps("--platform Android --language Russian", "key Escape");
		Assert.Contains("1 label \"Дыхательный \\nтренажер\"", steps[0]);
		Assert.Equal("quit\n", steps[1]);
		steps = App.Steps("--platform WindowsPlayer --language Ukrainian", "key Escape");
		Assert.Contains("1 label \"Дихальний \\nтренажер\"", steps[0]);
		Assert.Equal("quit\n", steps[1]);
	}

	[Fact]
	public void HelpShowsLocalizedTextAndLeadsToFormOrMenu()
	{
		var steps = App.Steps("--platform Android --language Russian", "click 4", "key Escape", "click 4", "click 2");
		Assert.Contains("== info\n1 box \"Дыхание – жизнь \\n\\n", steps[1]);
		Assert.Contains("2 button \"start\"\n3 button \"back\"\n", steps[1]);
		Assert.Contains("== main\n", steps[2]);
		Assert.Contains("== parameters\n", steps[4]);
		steps = App.Steps("--platform WindowsEditor --language Ukrainian", "click 4", "key Escape");
		Assert.Contains("1 box \"Дихання - життя \\n", steps[1]);
		Assert.Contains("== main\n", steps[2]);
	}

	[Fact]
	public void FormOnAndroidUsesNumberPadSavesAndRefills()
	{
		// Steps 2 to 11 are the Fill, 12 turns sound off and 13 submits; 14 stops the session, and
		// the form comes back with the saved values and sound setting.
		var steps = App.Steps(Android, "click 2", Fill("5", "3", "6", "0", "2"), "click 8", "click 15", "click 5", "click 14");
		Assert.Contains("7 label \"sound\"\n8 button \"on\"\n9 button \"sec.\"\n10 button \"sec.\"\n11 button \"sec.\"\n12 button \"sec.\"\n13 button \"min.\"\n", steps[1]);
		Assert.Contains("9 button \"5\"\n10 button \"sec.\"", steps[3]);
		Assert.Contains("8 button \"off\"\n", steps[12]);
		Assert.Contains("== level1\n", steps[13]);
		Assert.Contains("8 button \"off\"\n9 button \"5\"\n10 button \"3\"\n11 button \"6\"\n12 button \"0\"\n13 button \"2\"\n", steps[14]);
		Assert.Contains("== main\n", steps[15]);
	}

	[Fact]
	public void FormElsewhereUsesTextAreasCutAtFourAndEscapeLeaves()
	{
		// Typing six digits into field 10 keeps only the first four, as step 3 shows.
		var steps = App.Steps(Editor, "click 2", "click 10", "type 123456", "key Escape");
		Assert.Contains("9 textarea \"sec.\"\n10 textarea \"1234\"\n11 textarea \"sec.\"\n", steps[3]);
		Assert.Contains("== main\n", steps[4]);
	}

	[Fact]
	public void BannerShowsTheMessageOfEachBadInput()
	{
		// Leaving only inhale set triggers the breath/exhale message at step 16. Setting inhale
		// and exhale but a zero run time triggers the run-time message at step 24; each wait
		// clears its banner.
		var steps = App.Steps(Editor, "click 2", Fill("0", "0", "0", "0", "0"), "click 15", "wait 4",
			Fill("5"), "click 15", "wait 3", Fill("5", "0", "5"), "click 15", "wait 3");
		Assert.Contains("16 box \"all values must not be equal to zero\"", steps[12]);
		Assert.DoesNotContain("box", steps[13]);
		Assert.Contains("16 box \"breath and exhale should not be equal to zero\"", steps[16]);
		Assert.DoesNotContain("box", steps[17]);
		Assert.Contains("16 box \"run time should not be equal to zero\"", steps[24]);
		Assert.DoesNotContain("box", steps[25]);
		steps = App.Steps("--platform WindowsEditor --language Russian", "click 2", "click 15");
		Assert.Contains("16 box \"вводите только цифры\"", steps[2]);
	}

	[Fact]
	public void FormatBannerHoldsTheFormUntilItsTimeIsOver()
	{
		// The format banner from the empty form at step 2 stays through a valid submit at step 13
		// and after 3 seconds. It is gone after one more second, and only then does submit open
		// level1.
		var steps = App.Steps(Android, "click 2", "click 15", Fill("1", "0", "1", "0", "1"), "click 15", "wait 3", "wait 1", "click 15");
		Assert.Contains("16 box \"enter only numbers\"", steps[2]);
		Assert.Contains("16 box \"enter only numbers\"", steps[13]);
		Assert.Contains("16 box \"enter only numbers\"", steps[14]);
		Assert.DoesNotContain("box", steps[15]);
		Assert.Contains("== level1\n", steps[16]);
		// A field that is not a number while another message shows is still a format error.
		steps = App.Steps(Editor, "click 2", Fill("0", "0", "1", "0", "1"), "click 15", Fill("1", "0", "1", "0", "x"), "click 15");
		Assert.Contains("16 box \"breath and exhale should not be equal to zero\"", steps[12]);
		Assert.Contains("== parameters\n", steps[23]);
		Assert.Contains("16 box \"enter only numbers\"", steps[23]);
	}

	[Fact]
	public void SessionRunsThePhasesWithSoundsUntilTheEnd()
	{
		// With inhale 4, hold 2, exhale 6, hold 3 and one minute, play starts at step 13. The
		// waits land at 4.5, 6.5, 12.5 and 15.5 seconds, which puts each step in the next phase.
		var steps = App.Steps(Android, "click 2", Fill("4", "2", "6", "3", "1"), "click 15",
			"click 6", "wait 4.5", "wait 2", "wait 6", "wait 3", "click 6", "wait 2", "click 6", "wait 45", "click 6", "click 5");
		Assert.Contains("1 label \"1:00\"\n2 button \"phaseTexture1\"\n3 label \"0:04\"\n4 label \"inhale\"\n5 button \"stop\"\n6 button \"play\"\n", steps[12]);
		Assert.StartsWith("sound chronometerSound\nsound nextPhaseSound\nsound startAndEndSound\n== level1\n1 label \"1:00\"", steps[13]);
		Assert.Contains("6 button \"pause\"", steps[13]);
		Assert.Contains("1 label \"0:56\"\n2 button \"phaseTexture2\"\n3 label \"0:02\"\n4 label \"hold\"", steps[14]);
		Assert.Contains("1 label \"0:54\"\n2 button \"phaseTexture3\"\n3 label \"0:06\"\n4 label \"exhale\"", steps[15]);
		Assert.Contains("1 label \"0:48\"\n2 button \"phaseTexture2\"\n3 label \"0:03\"\n4 label \"hold\"", steps[16]);
		Assert.Contains("1 label \"0:45\"\n2 button \"phaseTexture1\"\n3 label \"0:04\"\n4 label \"inhale\"", steps[17]);
		// The 3-second wait into the second inhale plays three chronometer sounds plus the
		// phase-change sound.
		Assert.Equal(3, Regex.Matches(steps[17], "sound chronometerSound").Count);
		Assert.Contains("sound nextPhaseSound", steps[17]);
		Assert.Contains("6 button \"play\"", steps[18]);
		// While paused, a 2-second wait changes nothing on screen.
		Assert.Equal(steps[18], steps[19]);
		// After the 45-second wait the total reaches 0:00 partway through a hold and the end sound
		// plays.
		Assert.EndsWith("sound chronometerSound\nsound startAndEndSound\n== level1\n1 label \"0:00\"\n2 button \"phaseTexture2\"\n3 label \"0:01\"\n4 label \"hold\"\n5 button \"stop\"\n6 button \"play\"\n", steps[21]);
		// Play after the end prints no sound and leaves the screen as it was.
		Assert.Equal(steps[21].Substring(steps[21].IndexOf("==")), steps[22]);
		Assert.Contains("== parameters\n", steps[23]);
	}

	[Fact]
	public void SessionSkipsZeroHoldsPlaysNoSoundWhenOffAndEscapeLeaves()
	{
		var steps = App.Steps(Android, "click 2", Fill("1", "0", "1", "0", "1"), "click 8", "click 15",
			"click 6", "wait 1.5", "wait 1", "key Escape");
		// With a zero hold, 1.5 seconds after play is already in exhale, and 2.5 seconds is back
		// in inhale.
		Assert.Contains("4 label \"exhale\"", steps[15]);
		Assert.Contains("3 label \"0:01\"\n4 label \"inhale\"", steps[16]);
		// With sound turned off at step 12, no line in any step starts with "sound".
		Assert.DoesNotMatch("(?m)^sound ", string.Join("", steps));
		Assert.Contains("== parameters\n", steps[17]);
	}

	[Fact]
	public void InterstitialShowsOnTheFirstAndFourthStartOfTheMenuOnAndroidOnly()
	{
		// Each back click (3) restarts the main menu, giving four menu starts at indices 0, 2, 4
		// and 6.
		var steps = App.Steps(Android, "click 4", "click 3", "click 4", "click 3", "click 4", "click 3");
		string shown = "interstitial INTERSTITIAL_AD_UNIT_ID shown\nHandleInterstitialOpened event received\n"
			+ "HandleInterstitialClosing event received\nHandleInterstitialClosed event received\n== main";
		// Every start prints the loaded line, but the ad is shown only on the first and fourth.
		Assert.StartsWith("HandleInterstitialLoaded event received.\n" + shown, steps[0]);
		Assert.StartsWith("HandleInterstitialLoaded event received.\n== main", steps[2]);
		Assert.StartsWith("HandleInterstitialLoaded event received.\n== main", steps[4]);
		Assert.StartsWith("HandleInterstitialLoaded event received.\n" + shown, steps[6]);
		steps = App.Steps(Editor, "click 4", "click 3");
		Assert.DoesNotContain("Interstitial", string.Join("", steps));
	}
}
