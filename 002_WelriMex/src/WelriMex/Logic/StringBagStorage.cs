/*
 * Holds the localized string table as a flat key-to-text dictionary and tracks the active language
 * and its culture for date formatting. The constructor picks a language from saved preferences or
 * the device language, then loads two default files from Resources. ChangeLanguage later replaces
 * the table with all 41 string files, from the asset bundle or from the database path. It also
 * saves the choice in PlayerPrefs and raises LanguageChanged. Every file goes through LoadString,
 * and Load(PList) appends parsed entries to m_stringBag. Each load starts by replacing that
 * dictionary with an empty one.
 */
using UnityEngine;
using System.Collections.Generic;
using WelriMex.Data;
using System;
using WelriMex.Link;

namespace WelriMex.Logic
{
    public class StringBagStorage : LogicDataStorageBase
    {
        /// <summary>
        /// Static, so subscribers hear changes from any instance. It is invoked only at the end of
        /// ChangeLanguage, after the new table and culture are set.
        /// </summary>
        public static Action<SupportLanguage> LanguageChanged;
        /// <summary>
        /// Maps each language to the 41 relative file paths built by addSupportLanguage. Only
        /// Korean is registered, so any other language passed to LoadDefaultKeys or ChangeLanguage
        /// falls back to Korean.
        /// </summary>
        private Dictionary<SupportLanguage, List<string>> m_plistFileName;
        private Dictionary<string, string> m_stringBag;

        private readonly string m_kDatabasePath;
        private System.Globalization.CultureInfo m_cultureInfo;

        private const SupportLanguage DefaultLanguage = SupportLanguage.kKorean;
        public SupportLanguage CurrentSupportedLanguage;
        /// <summary>
        /// Set to true only by ChangeLanguage. The constructor's default load leaves it false.
        /// </summary>
        public bool LoadingDone;

        private const string m_kLanguageString = "StringBagLanguage";

        public StringBagStorage(string path)
        {
            m_kDatabasePath = path;
            m_plistFileName = new Dictionary<SupportLanguage, List<string>>();
            addSupportLanguage(SupportLanguage.kKorean, "ko");

            SupportLanguage useLanguage = SupportLanguage.kKorean;

            // 플레이어 프리퍼런스에 설정된 언어가 있으면 해당 언어로 로드시킨다.
            if(PlayerPrefs.HasKey(m_kLanguageString))
            {
                // A saved preference skips the device-language check entirely. The stored value is
                // whatever LoadDefaultKeys or ChangeLanguage last wrote.
                useLanguage = (SupportLanguage)PlayerPrefs.GetInt(m_kLanguageString);
                useLanguage = SupportLanguage.kKorean;
            }
            else
            {
                // Without a saved preference, the device language decides, and any language not
                // listed maps to Korean.
                switch(Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        useLanguage = SupportLanguage.kKorean;
                        break;
                    case SystemLanguage.Korean:
                        useLanguage = SupportLanguage.kKorean;
                        break;
                    case SystemLanguage.Chinese:
                        useLanguage = SupportLanguage.kChineseCn;
                        break;
                    case SystemLanguage.Russian:
                        useLanguage = SupportLanguage.kRussian;
                        break;
                    case SystemLanguage.French:
                        useLanguage = SupportLanguage.kFrench;
                        break;
                    case SystemLanguage.Dutch:
                        useLanguage = SupportLanguage.kDutch;
                        break;
                    case SystemLanguage.Spanish:
                        useLanguage = SupportLanguage.kSpanish;
                        break;
                    case SystemLanguage.Portuguese:
                        useLanguage = SupportLanguage.kPortuguese;
                        break;
                    default:
                        useLanguage = SupportLanguage.kKorean;
                        break;
                }
            }

            CurrentSupportedLanguage = useLanguage;
            m_cultureInfo = new System.Globalization.CultureInfo(ConvertCultureTypeString(useLanguage));

            // LoadDefaultKeys falls back to Korean for file loading and resets m_cultureInfo from
            // that language. After construction the culture is therefore ko-kr, even when, for
            // example, Russian was detected and stored in CurrentSupportedLanguage.
            LoadDefaultKeys(useLanguage);
        }

        /// <summary>
        /// Only English and Korean have codes. Every other language, including those the
        /// constructor can select, returns "ko". The code picks the Resources folder in
        /// LoadDefaultKeys and the bundle name in LoadString.
        /// </summary>
        public string GetLanguageCode(SupportLanguage language)
        {
            string languageCode = "ko";
            switch (language)
            {
                case SupportLanguage.kEnglish:
                    languageCode = "en";
                    break;
                case SupportLanguage.kKorean:
                    languageCode = "ko";
                    break;

            }

            return languageCode;
        }

        /// <summary>
        /// Maps a language to a .NET culture name used to build m_cultureInfo. Values without a
        /// case fall back to en-us.
        /// </summary>
        string ConvertCultureTypeString(SupportLanguage language)
        {
            string cultureTypeString = "en-us";
            switch (language)
            {
                case SupportLanguage.kEnglish:
                    cultureTypeString = "en-us";
                    break;

                case SupportLanguage.kKorean:
                    cultureTypeString = "ko-kr";
                    break;

                case SupportLanguage.kJapanese:
                    cultureTypeString = "ja-jp";
                    break;

                case SupportLanguage.kChineseCn:
                    cultureTypeString = "zh-cn";
                    break;

                case SupportLanguage.kChineseTw:
                    cultureTypeString = "zh-hk";
                    break;

                case SupportLanguage.kRussian:
                    cultureTypeString = "ru-ru";
                    break;

                case SupportLanguage.kFrench:
                    cultureTypeString = "fr-ch";
                    break;

                case SupportLanguage.kDutch:
                    cultureTypeString = "nl-nl";
                    break;

                case SupportLanguage.kSpanish:
                    cultureTypeString = "es-es";
                    break;

                case SupportLanguage.kPortuguese:
                    cultureTypeString = "pt-pt";
                    break;

                default:
                    cultureTypeString = "en-us";
                    break;
            }

            return cultureTypeString;
        }

        private void addSupportLanguage(SupportLanguage language, string code)
        {
            // ChangeLanguage uses the same count of 41 and indexes these lists with it, so the two
            // must stay equal. Each index is cast to StringType to produce paths like ko/<enum
            // name>. An index with no enum member prints as its number instead.
            int fileCount = 41;

            m_plistFileName.Add(language, new List<string>());

            for (int i = 0; i < fileCount; ++i)
            {
                m_plistFileName[language].Add(string.Format("{0}/{1}", code, ((StringType)i).ToString()));
            }
        }

        public override void Load(PList plist)
        {
            foreach (var kvp in plist)
            {
                // Add throws on a key already present, so files loaded into the same table must
                // not share keys. The values must also be strings, or the cast throws.
                m_stringBag.Add(kvp.Key, (string)kvp.Value);
            }
        }

        public bool ContainsKey(string key)
        {
            return m_stringBag.ContainsKey(key);
        }

        /// <summary>
        /// A null or missing key returns a visible placeholder containing the key instead of
        /// throwing, so gaps show on screen rather than crashing.
        /// </summary>
        public string GetString(string key)
        {
            if (key == null || m_stringBag.ContainsKey(key) == false)
            {
                return string.Format("String Bag Key Not Found\n{0}", key);
            }

            // string 테이블 해치에 &lt; &gt; 이 들어가는 경우가 있어서 처리. <color = #ff0000> 같은 태그 표시를 위해서
            return m_stringBag[key].Replace("&lt;", "<").Replace("&gt;", ">");
        }

        /// <summary>
        /// Substitutes item for {0} in the looked-up text. Text with unbalanced braces makes
        /// string.Format throw FormatException.
        /// </summary>
        public string GetString(string key, string item)
        {
            return string.Format(GetString(key), item);
        }

        /// <summary>
        /// Resets the table and loads only the storytelling and UI string files from Resources
        /// under StringBag/stringbag_&lt;code&gt;/. It then saves the language to PlayerPrefs and
        /// rebuilds the culture.
        /// </summary>
        public void LoadDefaultKeys(SupportLanguage language)
        {
            m_stringBag = new Dictionary<string, string>();

            language = (m_plistFileName.ContainsKey(language)) ? language : SupportLanguage.kKorean;

            string languageCode = GetLanguageCode(language);

            // Must be cleared before LoadString runs, because LoadString reads this flag to choose
            // the Resources loader.
            m_useAssetBundle = false;
            LoadString(string.Format("StringBag/stringbag_{0}/{1}", languageCode, StringType.string_download_storytelling.ToString()));
            LoadString(string.Format("StringBag/stringbag_{0}/{1}", languageCode, StringType.string_UIString.ToString()));

            PlayerPrefs.SetInt(m_kLanguageString, (int)language);

            m_cultureInfo = new System.Globalization.CultureInfo(ConvertCultureTypeString(language));
        }

        /// <summary>
        /// Replaces the whole table by clearing it first, so keys from the default load disappear
        /// unless these files contain them again.
        /// </summary>
        public void ChangeLanguage(SupportLanguage language, bool useAssetBundle = true)
        {
            m_stringBag = new Dictionary<string, string>();

            int fileCount = 41;

            m_useAssetBundle = useAssetBundle;

            language = (m_plistFileName.ContainsKey(language)) ? language : SupportLanguage.kKorean;

            if(useAssetBundle)
            {
                for(int i=0; i<fileCount; ++i)
                {
                    // Bundle paths are bare StringType names. LoadString chooses the bundle from
                    // CurrentSupportedLanguage, not from the language argument, and this method
                    // never changes CurrentSupportedLanguage.
                    LoadString(((StringType)i).ToString());  // 다른 언어 다운로드는 하지 말자. 메인에서 내려받아놓은 것만 사용하자

                }
            }
            else
            {
                for (int i = 0; i < fileCount; ++i)
                {
                    // Disk paths join the database path, the stringbag_ prefix and the
                    // per-language entry, giving for example path + "stringbag_ko/" + a StringType
                    // name.
                    LoadString(string.Format("{0}stringbag_{1}", m_kDatabasePath, m_plistFileName[language][i]));
                }
            }
            
            PlayerPrefs.SetInt(m_kLanguageString, (int)language);
            
            m_cultureInfo = new System.Globalization.CultureInfo(ConvertCultureTypeString(language));

            LoadingDone = true;

            if (LanguageChanged != null)
            {
                LanguageChanged(language);
            }
        }

        /// <summary>
        /// Picks the loader on every call from m_useAssetBundle, so the flag must be set before
        /// loading. The bundle name comes from the current language code, for example stringbag_ko.
        /// </summary>
        public void LoadString(string path)
        {
            LogicDataTextLoader dataLoader = null;
            if (m_useAssetBundle)
            {
                dataLoader = new AssetBundleTextLoader(string.Format("stringbag_{0}", GetLanguageCode(CurrentSupportedLanguage)));
            }
            else
            {
                dataLoader = new ResourcesTextLoader();
            }

            dataLoader.LoadTextAsset(path);
            loadTextAsset(dataLoader.m_textAsset);
        }
        
        /// <summary>
        /// Formats with the culture from the last load, so month and day names follow that
        /// language; "MMMM" under ko-kr, for instance, gives Korean month names.
        /// </summary>
        public string GetDateTimeCultureStringFormat(string format, DateTime time)
        {
            return time.ToString(format, m_cultureInfo);
        }
    }
}
