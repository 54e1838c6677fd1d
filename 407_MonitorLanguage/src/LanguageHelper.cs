/*
 * Keeps the WPF application's language resources in step with a language code stored in a text
 * file in the config folder. Each code maps to two pack URIs of XAML resource dictionaries.
 * SwitchLanguage removes the current pair from the application's merged dictionaries and adds the
 * new pair. StartWatch applies the file once and then repeats that on each write or create of the
 * file. The static _curLangType is the shared state that tells both the lookup and the next swap
 * which pair is active.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using System.Threading;
using System;
using System.Windows.Markup;

namespace Monitor.Language
{
    /// <summary>
    /// 语言的辅助类
    /// </summary>
    public static class LanguageHelper
    {
        #region 字段


        /// <summary>
        /// 语言配置文件存放目录
        /// </summary>
        public static readonly string LCTLanguageConfigPath = ConstValue.CONFIG_FOLDER;

        /// <summary>
        /// 文件名
        /// </summary>
        public static readonly string LCTLanguageConfigFile = "Lang.txt";


        /// <summary>
        /// Base pack URI for the Lang folder inside the Monitor.Language assembly; every entry
        /// below is built on it.
        /// </summary>
        public readonly static string langbase = "pack://application:,,,/Monitor.Language;component/Lang/";

        /// <summary>
        /// Keys are lowercase because GetAddUri lowercases its input, while folder and file names
        /// keep their own casing. For example, "ja-JP" finds the "ja-jp" entry.
        /// </summary>
        private static Dictionary<string, List<string>> languageResourceMap = new Dictionary<string, List<string>>
        {
            { "de", new List<string> { $"{langbase}de/LangXml.DE.xaml", $"{langbase}de/LangXmlStr.DE.xaml" } },
            { "en", new List<string> { $"{langbase}en/LangXml.en.xaml", $"{langbase}en/LangXmlStr.en.xaml" } },
            { "es", new List<string> { $"{langbase}es/LangXml.es.xaml", $"{langbase}es/LangXmlStr.es.xaml" } },
            { "fr", new List<string> { $"{langbase}fr/LangXml.fr.xaml", $"{langbase}fr/LangXmlStr.fr.xaml" } },
            { "ja-jp",new List<string> { $"{langbase}ja-JP/LangXml.ja-JP.xaml", $"{langbase}ja-JP/LangXmlStr.ja-JP.xaml" } },
            { "ko-kr",new List<string> { $"{langbase}ko-KR/LangXml.ko-KR.xaml", $"{langbase}ko-KR/LangXmlStr.ko-KR.xaml" } },
            { "pt-pt",new List<string> { $"{langbase}pt-pt/LangXml.pt-pt.xaml", $"{langbase}pt-pt/LangXmlStr.pt-pt.xaml" } },
            { "ru",new List<string> { $"{langbase}Ru/LangXml.Ru.xaml", $"{langbase}Ru/LangXmlStr.Ru.xaml" } },
            { "th",new List<string> { $"{langbase}TH/LangXml.TH.xaml", $"{langbase}TH/LangXmlStr.TH.xaml" } },
            { "zh-cht",new List<string> { $"{langbase}zh-CHT/LangXml.zh-CHT.xaml", $"{langbase}zh-CHT/LangXmlStr.zh-CHT.xaml" } },
             { "zh-cn",new List<string> { $"{langbase}zh-CN/LangXml.zh-CN.xaml", $"{langbase}zh-CN/LangXmlStr.zh-CN.xaml" } }
        };

        /// <summary>
        /// The language whose dictionaries the next switch removes and that lookups read from.
        /// "zh-CN" resolves to the "zh-cn" entry.
        /// </summary>
        private static string _curLangType = "zh-CN";


        #endregion

        #region public function

        /// <summary>
        /// 从资源文件中获取对应key的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetLanguageString(string key)
        {
            // The dictionaries are loaded fresh on every call and searched in map order, LangXml
            // before LangXmlStr, so the first match wins.
            foreach (var url in GetAddUri(_curLangType))
            {
                ResourceDictionary rd = new ResourceDictionary();
                rd.Source = new Uri(url, UriKind.Absolute);
                // The key is lowercased, so it only matches resource keys that are written in
                // lowercase.
                var tk = key.ToLower();
                if (rd.Contains(tk))
                {
                    return rd[tk].ToString();
                }
            }
            // Returns null when neither dictionary has the key.
            return null;
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="language"></param>
        public static void SwitchLanguage(string language)
        {
            // This comparison is case-sensitive. For example, "zh-cn" against the initial "zh-CN"
            // still goes through, removing and re-adding the same pair.
            if (_curLangType == language)
                return;

            // Both lists are resolved before anything changes. An unknown code throws here and
            // leaves the resources and _curLangType untouched.
            var removeUrls = GetAddUri(_curLangType);
            var addUrls = GetAddUri(language);

            UpdateLanguage(removeUrls, addUrls);

            _curLangType = language;
        }

        /// <summary>
        /// 开始监视
        /// </summary>
        public static void StartWatch()
        {
            // Applies the file's current content once, before any change events arrive.
            Watcher_Changed(null, null);
            FileSystemWatcher watcher = new FileSystemWatcher(LCTLanguageConfigPath, LCTLanguageConfigFile);
            watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            watcher.Created += Watcher_Changed;
            watcher.Changed += Watcher_Changed;
            watcher.EnableRaisingEvents = true;
        }

        #endregion

        #region private function
        private static List<string> GetAddUri(string langtype)
        {
            // Throws KeyNotFoundException when the lowercased code is not a key in the map.
            return languageResourceMap[langtype.ToLower()];
        }


        private static void UpdateLanguage(List<string> removeUrls, List<string> addUrls)
        {
            // Iterates over a copy, so removing entries does not disturb the enumeration.
            foreach (ResourceDictionary rd in Application.Current.Resources.MergedDictionaries.ToList())
            {
                // Matches on the absolute URI string, which works because the map holds absolute
                // pack URIs.
                if (removeUrls.Contains(rd.Source.AbsoluteUri))
                    Application.Current.Resources.MergedDictionaries.Remove(rd);
            }
            // Each URL is loaded on its own, so a failed load is skipped without stopping the
            // other one.
            addUrls.ForEach(url => {
                try
                {
                    ResourceDictionary rd = new ResourceDictionary();
                    rd.Source = new Uri(url, UriKind.Absolute);
                    Application.Current.Resources.MergedDictionaries.Add(rd);
                }
                catch
                {

                }
            });
        }

        /// <summary>
        /// 监视变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            // The raw file text is used as the language code, with no trimming.
            var newLang = ReadLanguageFile();
            if (!string.IsNullOrEmpty(newLang))
                SwitchLanguage(newLang);
        }

        /// <summary>
        /// 读取语言文件的内容
        /// </summary>
        /// <returns></returns>
        private static string ReadLanguageFile()
        {
            int count = 0;
            // Makes up to 10 attempts with 200 ms between them, about 2 s in all, while another
            // process holds the file.
            while (count++ < 10)
            {
                try
                {
                    return File.ReadAllText(Path.Combine(LCTLanguageConfigPath, LCTLanguageConfigFile));
                }
                catch (Exception)
                {
                    Thread.Sleep(200);//须等待文件释放
                }
            }
            // The empty result makes Watcher_Changed skip the switch.
            return string.Empty;
        }
        #endregion
    }
}
