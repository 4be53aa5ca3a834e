using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// The edition and the second launch need a fresh program: these run the built example with typed
/// input, in a folder of their own for its PlayerPrefs.
/// </summary>
public class LaunchProcessTests
{
    static string Run(string folder, string edition, string input)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" " + edition)
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using (Process example = Process.Start(start))
        {
            example.StandardInput.Write(input);
            example.StandardInput.Close();
            string output = example.StandardOutput.ReadToEnd();
            example.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void TheArgumentPicksTheEditionAndTheInterstitialShowsFromTheSecondLaunch()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        string first = Run(folder, "Patriot", "wait 0.2\n");
        Assert.StartsWith(new IronPatriot().AppName + "\n", first);
        Assert.Contains("Chartboost.CacheMoreApps\n", first);
        Assert.DoesNotContain("ShowInterstitial", first);
        Assert.EndsWith("Chartboost.StopCB\nFlurryAndroid.onEndSession\n", first);

        Assert.Contains("Chartboost.CacheMoreApps\nChartboost.ShowInterstitial\n", Run(folder, "Patriot", "wait 0.2\nquit\n"));
        Directory.Delete(folder, true);
    }
}
