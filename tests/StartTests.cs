/*
 * Checks start-up two ways: in process, by loading the Splash level and advancing time with Wait,
 * and as a real `dotnet run` of the play project fed a script of commands on standard input, whose
 * printed output and prefs file are inspected.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : Game
{
    [Fact]
    public void TheSplashShowsTheLogoAndReachesTheMenuOnceTheFadeIsDone()
    {
        Load("Splash");
        Wait(0.5f);
        Assert.Contains("Drawn splashLogo alpha 0.5", Host.Print());
        // The waits add up, so this check runs at 0.5 + 2.3 = 2.8 s, while the level is still
        // Splash and the logo alpha has dropped to 0.2; by 3.2 s the level is MainMenu.
        Wait(2.3f);
        Assert.Equal("Splash", Host.level);
        Assert.Contains("Drawn splashLogo alpha 0.2", Host.Print());
        Wait(0.4f);
        Assert.Equal("MainMenu", Host.level);
    }

    [Fact]
    public void TheProgramStartedAsTheReadmeSaysPrintsTheMenuThenTheShop()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var play = Path.GetFullPath(Path.Combine(System.AppContext.BaseDirectory, "../../../../play"));
        var start = new ProcessStartInfo("dotnet", "run --project " + play)
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var run = Process.Start(start);
        run.StandardInput.Write("wait 3.5\nshow\ntap ButtonShop\nwait 0.5\nshow\n");
        // Closing input lets the program reach the end of the script and exit, so ReadToEnd
        // returns.
        run.StandardInput.Close();
        var output = run.StandardOutput.ReadToEnd();
        run.WaitForExit();
        var shop = output.IndexOf("GUITexture ColtPanel");
        // The menu button must be printed, and printed before the shop panel first appears.
        Assert.True(output.IndexOf("GUITexture ButtonShop") is int menu && menu > 0 && menu < shop, output);
        Assert.DoesNotContain("GUITexture ButtonShop", output.Substring(shop));
        // The fresh temporary working directory shows the prefs file was written by this run.
        Assert.True(File.Exists(Path.Combine(folder, "PlayerPrefs.txt")));
    }
}
