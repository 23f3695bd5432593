/*
 * Keeps a process-wide table of settings read from an INI-style file and offers typed lookups with
 * defaults. LoadSettings tries the given path, falls back to Settings.ini beside the executable,
 * keeps only the CurrLang entry, then sets the current locale from it.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace SettingsData
{
[SettingsDataAttribute]
public class SettingsData
{
    
    /// <summary>
    /// Returns false and leaves val untouched when the key is missing or its stored object is not
    /// of type T; values from the file are strings, so asking for an int returns false.
    /// </summary>
    public static bool TryGetSettingsValue<T>(string key, ref T val)
    {
        var res = false;
        if (!Settings.ContainsKey(key)) return res;
        var settingsVal = Settings[key];
        if (settingsVal is T)
        {
            val = (T)settingsVal;
            res = true;
        }
        
        return res;
    }
    
    public static T GetSettingsValue<T>(string key, T def)
    {
        var res = default(T);
        if (!TryGetSettingsValue(key, ref res))
        {
            res = def;
        }
        
        return res;
    }
    
    public static void LoadSettings(string fname)
    {
        if (!File.Exists(fname))
            fname = Path.GetDirectoryName(Path.GetFullPath(Environment.GetCommandLineArgs()[0])) + "\\Settings.ini";
        if(File.Exists(fname))
        {
            var sr = new StreamReader(File.OpenRead(fname));
            while(!sr.EndOfStream)
            {
                var st = sr.ReadLine();
                // Splitting into at most two parts keeps any further '=' inside the value.
                var strs = st.Split(new char[]{'='}, 2);
                if(strs[0] == "CurrLang")
                    Settings.Add(strs[0], strs[1]);
            }
            sr.Close();
        }
        // Without a CurrLang entry the first language of the list becomes current.
        LocaleData.LocaleData.CurrLocale = GetSettingsValue("CurrLang", LocaleData.LocaleData.LangList[0]);
    }
    
    
    public static Dictionary<string, object> Settings = new Dictionary<string, object>();
}

public class SettingsDataAttribute:Attribute {}
}
