using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Strings;
using Microsoft.Win32;

namespace App.Keywords
{
    /// <summary>
    /// Process-wide flags shared by every form; as static bools they all start false and change
    /// only where code assigns them.
    /// </summary>
    internal static class AppState
    {
        internal static bool IsRunning;
        internal static bool StopRequested;
        internal static bool ExitRequested;
        internal static bool IsActivated;
        internal static bool IsRestricted;
        /// <summary>Set when the list editor was confirmed.</summary>
        internal static bool ListsConfirmed;
    }

    /// <summary>
    /// The engines and the link word lists, kept under the settings key in the registry.
    /// </summary>
    internal static class RegistrySettings
    {
        internal static List<string> ReservedNames = new List<string>();
        internal static List<string> QueuedNames = new List<string>();
        /// <summary>
        /// Starting value only; nothing in this class reads or changes it.
        /// </summary>
        internal static int DefaultLimit = 2;
        internal static string DefaultValue = StringTable.EmptyText();
        internal static List<LabelPair> OrderedPairs = new List<LabelPair>();
        internal static Dictionary<string, LabelPair> NameLookup = new Dictionary<string, LabelPair>();

        /// <summary>
        /// Adds one item per subkey name under the engines key. Items already in the list stay, so
        /// a second call adds every name again. Without the key the list is left untouched.
        /// </summary>
        internal static void LoadSubKeysIntoListView(ref ListView list)
        {
            // OpenSubKey opens read-only and returns null when the key is absent; it never creates
            // the key.
            using (RegistryKey engines = Registry.CurrentUser.OpenSubKey(StringTable.EnginesKeyPath()))
            {
                if (engines == null)
                {
                    return;
                }
                foreach (string name in engines.GetSubKeyNames())
                {
                    list.Items.Add(name);
                }
            }
        }

        /// <summary>
        /// CreateSubKey opens the settings key or creates it. Each list is written empty only when
        /// its value is missing, so lists the user already saved are kept.
        /// </summary>
        internal static void EnsureDefaultKeys()
        {
            using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(StringTable.SettingsKeyPath()))
            {
                EnsureList(settings, TelephonyConfig.BlockUrls, new string[0]);
                EnsureList(settings, TelephonyConfig.MustUrls, new string[0]);
            }
        }

        /// <summary>
        /// Replaces both in-memory lists with the stored values. A missing value, or one that is
        /// not a multi-string, leaves its list empty.
        /// </summary>
        internal static void LoadLists()
        {
            using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(StringTable.SettingsKeyPath()))
            {
                ReadList(settings, TelephonyConfig.BlockUrls, ReservedNames);
                ReadList(settings, TelephonyConfig.MustUrls, QueuedNames);
            }
        }

        /// <summary>
        /// Overwrites both stored values with the current lists; an empty list is stored as an
        /// empty multi-string, not removed.
        /// </summary>
        internal static void SaveLists()
        {
            using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(StringTable.SettingsKeyPath()))
            {
                settings.SetValue(TelephonyConfig.BlockUrls, ReservedNames.ToArray(), RegistryValueKind.MultiString);
                settings.SetValue(TelephonyConfig.MustUrls, QueuedNames.ToArray(), RegistryValueKind.MultiString);
            }
        }

        /// <summary>
        /// Writes only when the value is missing. An existing value of any kind, even an empty one,
        /// is left as it is.
        /// </summary>
        internal static void EnsureList(RegistryKey key, string name, string[] values)
        {
            if (key.GetValue(name) == null)
            {
                key.SetValue(name, values, RegistryValueKind.MultiString);
            }
        }

        internal static void ReadList(RegistryKey key, string name, List<string> list)
        {
            list.Clear();
            // A value stored as a single string or a number fails the cast, so the list stays
            // empty.
            string[] values = key.GetValue(name) as string[];
            if (values != null)
            {
                list.AddRange(values);
            }
        }
    }

    /// <summary>
    /// The phone and fax tags, kept in the registry, and the trusted and ignored domains.
    /// </summary>
    internal static class RegistryListStore
    {
        internal static List<string> TrustedNames = new List<string>();
        internal static List<string> IgnoredNames = new List<string>();
        internal static List<string> PhoneTagList = new List<string>();
        internal static List<string> FaxTagList = new List<string>();

        /// <summary>
        /// The defaults come from the tag definitions, but EnsureList writes them only where no
        /// value exists yet. Edited tags therefore survive a restart.
        /// </summary>
        internal static void EnsureDefaultKeys()
        {
            List<string> phoneTags = new List<string>();
            List<string> faxTags = new List<string>();
            ParseTags(TelephonyConfig.TagDefinitions, phoneTags, faxTags);
            using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(StringTable.SettingsKeyPath()))
            {
                RegistrySettings.EnsureList(settings, TelephonyConfig.PhoneTags, phoneTags.ToArray());
                RegistrySettings.EnsureList(settings, TelephonyConfig.FaxTags, faxTags.ToArray());
            }
        }

        internal static void LoadLists()
        {
            using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(StringTable.SettingsKeyPath()))
            {
                RegistrySettings.ReadList(settings, TelephonyConfig.PhoneTags, PhoneTagList);
                RegistrySettings.ReadList(settings, TelephonyConfig.FaxTags, FaxTagList);
            }
        }

        /// <summary>
        /// The first section of the definitions goes to phoneTags, the next to faxTags; blank
        /// lines are skipped and the end marker closes the block.
        /// </summary>
        internal static void ParseTags(string definitions, List<string> phoneTags, List<string> faxTags)
        {
            List<string> section = null;
            // Lines are split on '\n' alone. A line must equal the end marker exactly to stop the
            // parse, so a trailing '\r' or space keeps it from matching.
            foreach (string line in definitions.Split('\n'))
            {
                if (line == StringTable.TagsEndMarker())
                {
                    break;
                }
                // The first header line selects phoneTags and every later one selects faxTags.
                // Lines before the first header are dropped. Example: "P TagsUpdater:\nTel:\nF
                // TagsUpdater:\nFax:\nEnd:" gives phone [Tel:] and fax [Fax:].
                if (line.EndsWith(StringTable.TagSectionSuffix()))
                {
                    section = section == null ? phoneTags : faxTags;
                }
                else if (section != null && line.Trim() != StringTable.EmptyText())
                {
                    // Tags are added as the line stands, untrimmed; the trim only decides whether
                    // the line is kept.
                    section.Add(line);
                }
            }
        }
    }

    internal static class ConfigIO
    {
        internal static bool UrlListMode;

        /// <summary>
        /// Replaces the list with the lines of the file in the program's folder; without the file
        /// the list stays as it is.
        /// </summary>
        internal static void LoadList(List<string> list, string name)
        {
            // Resolved against the folder of the executing assembly, not the current directory, so
            // the same file is found whatever folder the program starts in.
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), name);
            if (!File.Exists(path))
            {
                return;
            }
            // The list is cleared only after the file is found. Each kept line is stored trimmed,
            // and duplicates are kept.
            list.Clear();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim() != StringTable.EmptyText())
                {
                    list.Add(line.Trim());
                }
            }
        }
    }
}
