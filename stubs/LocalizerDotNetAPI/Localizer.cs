// A stand-in for the maker's localizer, which can't be had here. It keeps only the members the
// library calls: SetLanguage reads Localization/<TLA>.json beside the running program, a flat JSON
// object of key to text, and Localize gives that text or the caller's default.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace LocalizerDotNetAPI
{
    public static class Localizer
    {
        private static Dictionary<string, string> _texts = new Dictionary<string, string>();

        /// <summary>
        /// A language with no file has no texts, so every key then gives its default.
        /// </summary>
        public static void SetLanguage(string languageTLA)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Localization", languageTLA + ".json");
            _texts = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }

        public static string Localize(string key, string defaultValue)
        {
            return _texts.TryGetValue(key, out string text) ? text : defaultValue;
        }
    }
}
