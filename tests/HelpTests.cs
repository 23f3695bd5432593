/*
 * Runs Help.exe under mono with piped input and compares its whole output text, then checks
 * SettingsData.GetSettingsValue directly. Each run gets its own ProgramFiles folder under a new
 * GUID-named directory, so settings files are not shared between runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

public class HelpTests
{
    /// <summary>
    /// The overview is printed at start and again after an empty or unknown topic.
    /// </summary>
    const string Overview = "Key           Presses and releases a key\nMoveMouse     Moves the mouse pointer\n\nSleep         Waits";
    const string Prompt = "\n\nType a command name: ";
    
    // Runs Help.exe under mono as a user does; with settings, ProgramFiles holds ScriptAutoClicker/Settings.ini.
    static string Run(string input, string settings = null)
    {
        // The directory is created only when settings are given; otherwise ProgramFiles names a
        // folder that does not exist.
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        if(settings != null)
        {
            Directory.CreateDirectory(dir + "/ScriptAutoClicker");
            File.WriteAllText(dir + "/ScriptAutoClicker/Settings.ini", settings);
        }
        var si = new ProcessStartInfo("mono", "Help.exe")
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            StandardOutputEncoding = Encoding.UTF8, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
        };
        // Makes mono ignore case and separator differences in file paths.
        si.EnvironmentVariables["MONO_IOMAP"] = "all";
        // Makes the child write UTF-8 to match StandardOutputEncoding, which the Russian text
        // needs.
        si.EnvironmentVariables["LANG"] = "C.UTF-8";
        si.EnvironmentVariables["ProgramFiles"] = dir;
        var p = Process.Start(si);
        p.StandardInput.Write(input);
        // Closing input ends the program's reads after the given lines, so it can exit.
        p.StandardInput.Close();
        // Reading all output before WaitForExit keeps a full pipe from blocking the child.
        var res = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return res;
    }
    
    [Fact]
    public void StartPrintsOverviewAndPrompt()
    {
        Assert.Equal(Overview + Prompt, Run(""));
    }
    
    [Fact]
    public void TopicInAnyCaseShowsItsTextElseOverview()
    {
        var key = "Key(name)\nPresses and releases the key called name, e.g. Key(Enter).";
        // Here kEY shows the Key text, while "nothing" and the empty line each show the overview.
        // A settings file without CurrLang gives English.
        Assert.Equal(Overview + Prompt + key + Prompt + Overview + Prompt + Overview + Prompt, Run("kEY\nnothing\n\n", "Other=1\n"));
    }
    
    [Fact]
    public void CurrLangRuGivesRussian()
    {
        var overview = "Key           Нажимает и отпускает клавишу\nMoveMouse     Двигает указатель мыши\n\nSleep         Ждёт";
        var prompt = "\n\nВведите имя команды: ";
        var sleep = "Sleep(ms)\nЖдёт ms миллисекунд перед следующей командой.";
        Assert.Equal(overview + prompt + sleep + prompt, Run("sleep\n", "CurrLang=RU\n"));
    }
    
    [Fact]
    public void GetSettingsValueGivesStoredValueElseDefault()
    {
        SettingsData.SettingsData.Settings["Key"] = "Value";
        Assert.Equal("Value", SettingsData.SettingsData.GetSettingsValue("Key", "Def"));
        Assert.Equal("Def", SettingsData.SettingsData.GetSettingsValue("Missing", "Def"));
        // The stored text cannot be read as a number, so the int overload returns the default 5.
        Assert.Equal(5, SettingsData.SettingsData.GetSettingsValue("Key", 5));
    }
}
