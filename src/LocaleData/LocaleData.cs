/*
 * Loads an embedded resource of key=value lines into one shared dictionary keyed by language and
 * key. Translate then reads that dictionary using CurrLocale, so LoadLocale must run and
 * CurrLocale must be set before any lookup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace LocaleData
{
[LocaleDataAttribute]
public class LocaleData
{
    
    public static void LoadLocale(string htg)
    {
        var sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(htg));
        var lines = sr.ReadToEnd().Split(new char[]{'\n'});
        sr.Close();
        foreach(var lang in LangList)
            foreach(var st in lines)
            {
                var strs = st.Split(new char[]{'='}, 2);
                // For example, the line EN|Greet=Hi\nthere becomes key (EN, Greet) with a real
                // newline in its value; Add throws on a repeated key.
                if(strs[0].StartsWith(lang + "|"))
                    Locale.Add(Tuple.Create(lang, strs[0].Substring(lang.Length + 1)), strs[1].Replace("\\n", "\n"));
            }
    }
    
    public static string Translate(string text)
    {
        // A missing pair throws KeyNotFoundException.
        return Locale[Tuple.Create(CurrLocale, text)];
    }
    
    public static Dictionary<Tuple<string, string>, string> Locale = new Dictionary<Tuple<string, string>, string>();
    public static string CurrLocale;
    public static string[] LangList = new string[]{"EN", "RU"};
}

public class LocaleDataAttribute:Attribute {}
}
