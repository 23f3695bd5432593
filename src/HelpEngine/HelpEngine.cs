/*
 * Builds a console help screen from the loaded locale table and then answers topic queries
 * forever. InitHelp fixes the call order: the locale table is loaded, settings choose the current
 * locale, Load filters and formats entries for that locale, and WriteHelp loops. Load fills the
 * shared HelpText and HelpTopics fields, sizes the console window to fit the largest text, and
 * prints the table. WriteHelp only reads those two fields.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using SettingsData;
using LocaleData;
using PABCSystem;

namespace HelpEngine
{
[HelpEngineAttribute]
public class HelpEngine
{
    
    public static void Load()
    {
        // Keys prefixed "H|" become topic names; an entry of the current locale with an empty
        // value and no such prefix becomes a blank separator line.
        var Lines = new List<string>();
        foreach(var x in LocaleData.LocaleData.Locale)
        {
            if(x.Key.Item1 ==  LocaleData.LocaleData.CurrLocale)
                if(x.Key.Item2.StartsWith("H|"))
                    Lines.Add(x.Key.Item2.Substring(2));
                else if(x.Value == "")
                    Lines.Add("");
        }
        // Names are padded to a common column five characters past the longest name, so "run" and
        // "stop" give column 9 and "run" gets 6 spaces. Max throws if no lines were found.
        var tabpos = Lines.Max(a=>a.Length) + 5;
        var SB = new StringBuilder();
        var w = 1;
        foreach(var s in Lines)
        {
            if(s == "")
            {
                SB.AppendLine();
                continue;
            }
            // Remembering where this row starts lets w measure the row's width after the
            // description is appended.
            var pos = SB.Length;
            SB.Append(s);
            SB.Append(' ', tabpos - s.Length);
            SB.AppendLine(LocaleData.LocaleData.Translate("H|" + s));
            w = PABCSystem.PABCSystem.Max(w, SB.Length - pos - 1);
            // Keys are lowercased to match the lowercased input in WriteHelp; a repeated name
            // makes Add throw.
            HelpTopics.Add(s.ToLower(), LocaleData.LocaleData.Translate("T|" + s));
            
        }
        // Drops the last character of the trailing newline so the printed table ends without an
        // extra break.
        SB.Length--;
        HelpText = SB.ToString();
        var h = Lines.Count;
        HelpTopics["%EnterName"] = LocaleData.LocaleData.Translate("%EnterName");
        // Every translation is fetched before this point, because the locale table is cleared
        // here.
        LocaleData.LocaleData.Locale = null;
        // Window width and height must also fit the widest line and the tallest topic text, plus
        // the prompt's own lines.
        var w1 = HelpTopics.Values.Max(a=>a.Split(new char[]{'\n'}).Max(a0=>a0.Length));
        var h1 = HelpTopics.Values.Max(a=>a.Count(a0=>a0=='\n')+1);
        var mw = PABCSystem.PABCSystem.Max(w, w1);
        var mh = PABCSystem.PABCSystem.Max(h,h1) + HelpTopics["%EnterName"].Count(a=>a=='\n')+1;
        // The buffer is grown first because the window cannot be set larger than the buffer; after
        // that it is shrunk to the window size.
        Console.SetBufferSize(PABCSystem.PABCSystem.Max(Console.BufferWidth, mw), PABCSystem.PABCSystem.Max(Console.BufferHeight, mh));
        Console.WindowWidth = mw;
        Console.WindowHeight = mh;
        Console.BufferWidth = mw;
        Console.BufferHeight = mh;
        PABCSystem.PABCSystem.Write(HelpText);
        
    }
    
    public static void WriteHelp()
    {
        // Unknown input, including an empty line, shows the full topic table again; the loop never
        // ends.
        while(true)
        {
            PABCSystem.PABCSystem.Write(HelpTopics["%EnterName"]);
            var s = PABCSystem.PABCSystem.ReadlnString().ToLower();
            Console.Clear();
            if(HelpTopics.ContainsKey(s))
                PABCSystem.PABCSystem.Write(HelpTopics[s]);
            else
                PABCSystem.PABCSystem.Write(HelpText);
        }
    }
    
    public static void InitHelp(string htg)
    {
        // Settings must load after the locale, since its fallback reads the language list and it
        // sets the current locale that Load filters on.
        LocaleData.LocaleData.LoadLocale(htg);
        SettingsData.SettingsData.LoadSettings(Environment.GetEnvironmentVariable("ProgramFiles")+"\\ScriptAutoClicker\\Settings.ini");
        HelpEngine.Load();
        HelpEngine.WriteHelp();
    }
    /// <summary>
    /// Filled by Load and read by WriteHelp.
    /// </summary>
    public static string HelpText;
    public static Dictionary<string, string> HelpTopics = new Dictionary<string, string>();
    
    public static char[] ReservedCharsAn;
    public static char[] ReservedCharsAo;
    public static char[] ReservedCharsAp;
    public static char[] ReservedCharsAq;
    public static char[] ReservedCharsAr;
    public static char[] ReservedCharsAt;
    public static char[] ReservedCharsAu;
    public static char[] ReservedCharsAv;
    public static char[] ReservedCharsAw;
    public static char[] ReservedCharsAx;
    public static char[] ReservedCharsAy;
    public static char[] ReservedCharsAz;
    public static char[] ReservedCharsBa;
    public static char[] ReservedCharsBb;
    public static char[] ReservedCharsBc;
    public static char[] ReservedCharsBd;
    public static char[] ReservedCharsBe;
    public static char[] ReservedCharsBf;
    public static char[] ReservedCharsBg;
    public static char[] ReservedCharsBh;
    public static char[] ReservedCharsBi;
    public static char[] ReservedCharsBj;
    public static char[] ReservedCharsBk;
    public static char[] ReservedCharsBl;
    public static char[] ReservedCharsBm;
    public static char[] LineBreakChars;
}

public class HelpEngineAttribute:Attribute {}
}
