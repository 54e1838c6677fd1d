using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Markup;

namespace Language
{
    /// <summary>
    /// The language texts of the chip pages: the files Resource\Language\Lang\&lt;language&gt;\
    /// LangXml.xaml and LangXmlStr.xaml under the program folder (Nova.DMLayer.Common's
    /// ApplicationConstants names the English ones) are merged into the WPF application's
    /// resources, where LangStrResource.ModeBase and the pages' bindings look keys up. A language
    /// without files loads nothing; where no WPF application runs, nothing is loaded.
    /// </summary>
    public static class LanguageHelper
    {
        private static readonly string[] FileNames = { "LangXml.xaml", "LangXmlStr.xaml" };

        private static readonly Dictionary<string, List<ResourceDictionary>> _loaded = new Dictionary<string, List<ResourceDictionary>>(StringComparer.OrdinalIgnoreCase);

        public static string LanguageFolder(string language)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", "Language", "Lang", language);
        }

        /// <summary>
        /// Merges the language's files into the application resources, once per language.
        /// </summary>
        public static void LoadLanguage(string language)
        {
            Application app = Application.Current;
            if (app == null || string.IsNullOrEmpty(language) || _loaded.ContainsKey(language))
            {
                return;
            }
            List<ResourceDictionary> dictionaries = new List<ResourceDictionary>();
            foreach (string fileName in FileNames)
            {
                string file = Path.Combine(LanguageFolder(language), fileName);
                if (!File.Exists(file))
                {
                    continue;
                }
                using (FileStream stream = File.OpenRead(file))
                {
                    ResourceDictionary dictionary = XamlReader.Load(stream) as ResourceDictionary;
                    if (dictionary != null)
                    {
                        app.Resources.MergedDictionaries.Add(dictionary);
                        dictionaries.Add(dictionary);
                    }
                }
            }
            _loaded[language] = dictionaries;
        }

        /// <summary>
        /// Switches the texts from the current language to the next: the current one's files
        /// leave the application resources, the next one's are merged.
        /// </summary>
        public static void UpdateLanguage(string currentLanguage, string nextLanguage)
        {
            List<ResourceDictionary> dictionaries;
            if (Application.Current != null && currentLanguage != null && _loaded.TryGetValue(currentLanguage, out dictionaries))
            {
                foreach (ResourceDictionary dictionary in dictionaries)
                {
                    Application.Current.Resources.MergedDictionaries.Remove(dictionary);
                }
                _loaded.Remove(currentLanguage);
            }
            LoadLanguage(nextLanguage);
        }
    }
}
