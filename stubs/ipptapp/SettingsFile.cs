// Stand-in for the registry key in which the softphone's native layer kept its settings (advapi32 Reg* calls):
// a plain "name=value" file, ipptapp.ini beside the program ('#' starts a comment). A missing file or value
// gives the default. Values read:
//   PbxType        0 or 1 = KX-TDA0350 (licence dialog LicenseType1; 1 = one licence suffices), 2 = KX-NCS8100 (LicenseType2)
//   PbxAddress     address of the PBX the engine talks to and pings (default 127.0.0.1)
//   EasyMainteType maintenance type of the KX-NCS8100 settings (default 0)
//   SingleLicense  1 = the application needs one basic licence only (default 0)
//   LicenseCode    stored licence code (default empty)
//   AdapterAddress MAC of the network adapter chosen in the settings dialog (e.g. 02-42-AC-11-00-02)
// and the values the settings dialog (NetworkConfigUI) stores on OK, which the main window reads back:
//   PingEnabled 1/0, PingInterval (s); MicLevel 0..12; Tone20..Tone27 ring tone WAV files;
//   DialPasteAutoDial, DialPasteMinDigits, DialPasteOutsideLine, DialPasteRemoveZero, DialPasteLeading1..10,
//   DialPasteAdded1..10, DialPasteOtherDigits; RecordingFolder, AutoRecording; LanguageFile, PopupNotice 1/0
//   (pop-up / balloon), MinimizeToTray 1/0, PictureLanguage, IPExtMenu 1/0.
// Save() writes the values back into the file (its other lines stay).

using System;
using System.Collections.Generic;
using System.IO;

namespace IpptTools
{
    public static class CSettingsFile
    {
        //! Settings file; tests may point it elsewhere
        public static string Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ipptapp.ini");

        static readonly Dictionary<string, string> mValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        //! (Re)read the file
        public static void Load()
        {
            lock (mValues)
            {
                mValues.Clear();
                if (!File.Exists(Path))
                {
                    return;
                }
                foreach (string line in File.ReadAllLines(Path))
                {
                    string text = line.Trim();
                    int eq = text.IndexOf('=');
                    if (text.StartsWith("#") || eq <= 0)
                    {
                        continue;
                    }
                    mValues[text.Substring(0, eq).Trim()] = text.Substring(eq + 1).Trim();
                }
            }
        }

        public static string GetString(string in_name, string in_default)
        {
            lock (mValues)
            {
                string value;
                return mValues.TryGetValue(in_name, out value) && value.Length > 0 ? value : in_default;
            }
        }

        public static int GetInt(string in_name, int in_default)
        {
            int value;
            return int.TryParse(GetString(in_name, null), out value) ? value : in_default;
        }

        public static void SetString(string in_name, string in_value)
        {
            lock (mValues)
            {
                mValues[in_name] = in_value ?? string.Empty;
            }
        }

        //! Write the values: lines of known names are replaced, new names appended
        public static void Save()
        {
            lock (mValues)
            {
                List<string> lines = File.Exists(Path) ? new List<string>(File.ReadAllLines(Path)) : new List<string>();
                HashSet<string> written = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < lines.Count; i++)
                {
                    string text = lines[i].Trim();
                    int eq = text.IndexOf('=');
                    string name = (text.StartsWith("#") || eq <= 0) ? null : text.Substring(0, eq).Trim();
                    if (null != name && mValues.ContainsKey(name))
                    {
                        lines[i] = name + "=" + mValues[name];
                        written.Add(name);
                    }
                }
                foreach (KeyValuePair<string, string> value in mValues)
                {
                    if (written.Add(value.Key))
                    {
                        lines.Add(value.Key + "=" + value.Value);
                    }
                }
                File.WriteAllLines(Path, lines.ToArray());
            }
        }
    }
}
