// Stand-in for the Lean Localization library: phrases come from Localization/<language>.txt beside the program,
// one "Name = Text" a line; a missing phrase gives null.
using System;
using System.Collections.Generic;
using System.IO;

namespace Lean.Localization
{
    /// <summary>
    /// Each language's file is read on first lookup and cached, even when missing.
    /// </summary>
    public class LeanLocalization
    {
        static readonly Dictionary<string, Dictionary<string, string>> languages = new Dictionary<string, Dictionary<string, string>>();

        public static string CurrentLanguage { get; set; }

        public static string GetTranslationText(string name)
        {
            if (CurrentLanguage == null)
                return null;
            if (!languages.TryGetValue(CurrentLanguage, out Dictionary<string, string> phrases))
            {
                phrases = new Dictionary<string, string>();
                string file = Path.Combine(AppContext.BaseDirectory, "Localization", CurrentLanguage + ".txt");
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int eq = line.IndexOf(" = ", StringComparison.Ordinal);
                        // A repeated name keeps its last line's text.
                        if (eq > 0)
                            phrases[line.Substring(0, eq)] = line.Substring(eq + 3);
                    }
                languages[CurrentLanguage] = phrases;
            }
            return phrases.TryGetValue(name, out string text) ? text : null;
        }
    }
}
