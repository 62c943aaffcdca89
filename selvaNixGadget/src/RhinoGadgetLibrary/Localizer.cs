using System.Collections.Generic;
using System.Globalization;

namespace RhinoGadgetLibrary.Localization
{
    /// <summary>
    /// Texts registered under a key for each language. STR gives the text of the current UI
    /// culture, else the key itself, and formats its arguments into it.
    /// </summary>
    public class Localizer
    {
        private readonly Dictionary<string, Dictionary<string, string>> _texts = new Dictionary<string, Dictionary<string, string>>();

        public static Localizer Create()
        {
            return new Localizer();
        }

        public void RegSTR(string s_key, params (string language, string text)[] l_texts)
        {
            var texts = new Dictionary<string, string>();
            foreach (var (language, text) in l_texts)
                texts[language] = text;
            _texts[s_key] = texts;
        }

        public string STR(string s_key, params object[] l_args)
        {
            string text = s_key;
            if (_texts.TryGetValue(s_key, out var texts) && texts.TryGetValue(CultureInfo.CurrentUICulture.Name, out var found))
                text = found;
            return l_args.Length == 0 ? text : string.Format(text, l_args);
        }
    }
}
