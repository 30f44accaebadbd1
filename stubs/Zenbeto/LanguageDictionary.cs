// Replacement for the Zenbeto library, which can't be had here: a small working LanguageDictionary
// with only the members that EasyControllerUtility calls. It reads the program's language file
// (Languages.xml beside the executable) and gives the texts of the language chosen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Zenbeto
{
    /// <summary>
    /// The texts of every language of the program's language file, and the language in use.
    /// </summary>
    public class LanguageDictionary
    {
        private const string LANGUAGE_FILE = "Languages.xml";

        private Dictionary<string, Dictionary<string, string>> _languages = new Dictionary<string, Dictionary<string, string>>();
        private Dictionary<string, string> _current = new Dictionary<string, string>();

        /// <summary>
        /// Reads every language block of the language file beside the executable.
        /// </summary>
        public void LoadLanguage()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LANGUAGE_FILE));
            _languages.Clear();
            foreach (XmlElement language in doc.DocumentElement.SelectNodes("Language"))
            {
                Dictionary<string, string> texts = new Dictionary<string, string>();
                foreach (XmlElement text in language.SelectNodes("Text"))
                {
                    texts[text.GetAttribute("Key")] = text.InnerText;
                }
                _languages[language.GetAttribute("Name")] = texts;
            }
        }

        /// <summary>
        /// Chooses the language whose texts GetText gives; a name that was not loaded throws
        /// KeyNotFoundException.
        /// </summary>
        /// <param name="language">The name of the language, e.g. Italiano</param>
        public void SetDictionary(string language)
        {
            _current = _languages[language];
        }

        /// <summary>
        /// Returns the text of the language in use for the key, or the key itself when it has none.
        /// </summary>
        /// <param name="key">The key of the text</param>
        public string GetText(string key)
        {
            string text;
            return _current.TryGetValue(key, out text) ? text : key;
        }
    }
}
