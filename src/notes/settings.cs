/*
 * Saves and loads the settings by reflection over this class's own public static fields, so a new
 * field is written and read with no list to update. Values go through Convert with the invariant
 * culture, so a file reads the same on any locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace notes
{
    // The program's settings, kept in notesManager_settings.ini as one name=value line a field
    public static class settings
    {
        public static bool   hideOnClose = false;
        public static bool   startWithWindows = false;
        public static bool   allowFocusStealing = false;
        public static bool   confirmDeletions = true;
        public static bool   linkifyURLs = true;
        public static bool   debugMode = false;
        public static string externalEditor = "(Default .txt editor)";
        public static string font = "Microsoft Sans Serif; 8.25";
        public static string winPlacementBinString = "";
        public static string columnSizes = "";
        public static long   controlHotKey = 0;
        public static long   newNoteHotKey = 0;
        public static long   sortColumn = 0;
        public static long   sortDirection = 0;

        public static void save(string filepath, string header)
        {
            // The header is written as given, and AppendLine adds no break before the first
            // setting, so the header must end in a line break or it runs into that line.
            StringBuilder sb = new StringBuilder(header);
            foreach (FieldInfo field in typeof(settings).GetFields(BindingFlags.Public | BindingFlags.Static))
                sb.AppendLine(field.Name + "=" + Convert.ToString(field.GetValue(null), CultureInfo.InvariantCulture));

            File.WriteAllText(filepath, sb.ToString());
        }

        // Throws on a value that doesn't parse; nothing is changed then
        public static void load(string filepath)
        {
            // Collecting the values first and applying them after the loop is what makes a failure
            // change nothing; a name repeated in the file keeps its last value.
            Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
            foreach (string line in File.ReadAllLines(filepath))
            {
                // Only a ';' in the first column marks a comment; one after leading spaces does
                // not.
                if (line.Trim().Length == 0 || line.StartsWith(";"))
                    continue;

                int split = line.IndexOf('=');
                if (split < 0)
                    throw new FormatException("Not a setting: " + line);

                FieldInfo field = typeof(settings).GetField(line.Substring(0, split).Trim(), BindingFlags.Public | BindingFlags.Static);
                if (field == null)
                    continue; // unknown names are passed over

                // Everything after the first '=' is the value, so the value may itself contain
                // '='. The value is not trimmed, so string fields keep any surrounding spaces:
                // "font=Arial; 10" stores "Arial; 10".
                values[field] = Convert.ChangeType(line.Substring(split + 1), field.FieldType, CultureInfo.InvariantCulture);
            }

            foreach (KeyValuePair<FieldInfo, object> value in values)
                value.Key.SetValue(null, value.Value);
        }
    }
}
