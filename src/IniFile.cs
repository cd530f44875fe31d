/*
 * Keeps no contents in memory: every read reloads the file at Path, and every write loads it,
 * edits the line list and writes all lines back, so SetPath must come first. Lookups go through
 * FindSection, which gives the half-open line range after a matching header, then FindKey, which
 * scans that range for the first line whose key matches. Only the first of duplicate sections or
 * keys is seen.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;

namespace Debug_Tray
{
    /// <summary>
    /// Reads and writes Settings.ini: [Section] lines and Key=Value lines, names matched without
    /// regard to case.
    /// </summary>
    public class IniFile
    {
        private string Path;

        public void SetPath(string FilePath)
        {
            Path = FilePath;
        }

        /// <summary>
        /// A missing file reads as no lines, so reads return their defaults and the first write
        /// creates the file.
        /// </summary>
        private List<string> Load()
        {
            if (File.Exists(Path))
                return new List<string>(File.ReadAllLines(Path));
            return new List<string>();
        }

        private static bool IsSection(string Line, string Section)
        {
            string Trimmed = Line.Trim();
            // Brackets and the spaces inside them are trimmed away, so "[ gui ]" matches Section
            // "GUI".
            return Trimmed.StartsWith("[") && Trimmed.EndsWith("]") &&
                string.Compare(Trimmed.Substring(1, Trimmed.Length - 2).Trim(), Section, true) == 0;
        }

        // Returns the line range [Start, End) of the section's entries, or Start -1 when it is missing.
        private static void FindSection(List<string> Lines, string Section, out int Start, out int End)
        {
            Start = -1;
            End = Lines.Count;
            for (int i = 0; i < Lines.Count; i++)
            {
                if (Start == -1)
                {
                    if (IsSection(Lines[i], Section))
                        Start = i + 1;
                }
                else if (Lines[i].Trim().StartsWith("["))
                {
                    // Any later line starting with '[' ends the range; example: [CPU],
                    // Enabled=True, Usage=5, [GUI] with Section cpu gives Start 1, End 3.
                    End = i;
                    return;
                }
            }
        }

        private static string KeyOf(string Line)
        {
            int Pos = Line.IndexOf('=');
            // Lines without '=' have no key, so FindKey and ReadSection pass over blank and other
            // such lines.
            return Pos == -1 ? null : Line.Substring(0, Pos).Trim();
        }

        private static int FindKey(List<string> Lines, int Start, int End, string Key)
        {
            for (int i = Start; i < End; i++)
            {
                if (string.Compare(KeyOf(Lines[i]), Key, true) == 0)
                    return i;
            }
            return -1;
        }

        public string ReadString(string Section, string Key, string Default)
        {
            List<string> Lines = Load();
            int Start, End;
            FindSection(Lines, Section, out Start, out End);
            int Idx = Start == -1 ? -1 : FindKey(Lines, Start, End, Key);
            if (Idx == -1)
                return Default;
            // The value is everything after the first '=', trimmed, so a=b=c reads as b=c.
            return Lines[Idx].Substring(Lines[Idx].IndexOf('=') + 1).Trim();
        }

        public int ReadInt(string Section, string Key, int Default)
        {
            int Value;
            // A missing key reads as an empty string, which fails to parse, so missing and
            // non-numeric values both give Default.
            if (int.TryParse(ReadString(Section, Key, ""), out Value))
                return Value;
            return Default;
        }

        public void WriteString(string Section, string Key, string Value)
        {
            List<string> Lines = Load();
            int Start, End;
            FindSection(Lines, Section, out Start, out End);
            if (Start == -1)
            {
                Lines.Add("[" + Section + "]");
                // A new section is appended with an empty range, so its key goes right after the
                // header.
                Start = End = Lines.Count;
            }
            int Idx = FindKey(Lines, Start, End, Key);
            // A new key goes at End, just before the next header; an existing line is rewritten
            // with the caller's spelling of Key.
            if (Idx == -1)
                Lines.Insert(End, Key + "=" + Value);
            else
                Lines[Idx] = Key + "=" + Value;
            File.WriteAllLines(Path, Lines.ToArray());
        }

        public void WriteInt(string Section, string Key, int Value)
        {
            WriteString(Section, Key, Value.ToString());
        }

        public void ReadSection(string Section, StringCollection Keys)
        {
            List<string> Lines = Load();
            int Start, End;
            FindSection(Lines, Section, out Start, out End);
            for (int i = Start; Start != -1 && i < End; i++)
            {
                if (KeyOf(Lines[i]) != null)
                    Keys.Add(KeyOf(Lines[i]));
            }
        }

        public void EraseSection(string Section)
        {
            List<string> Lines = Load();
            int Start, End;
            FindSection(Lines, Section, out Start, out End);
            if (Start == -1)
                return;
            // Start - 1 is the header; example: [A], x=1, [B] gives Start 1, End 2, so
            // RemoveRange(0, 2) drops the header and x=1.
            Lines.RemoveRange(Start - 1, End - Start + 1);
            File.WriteAllLines(Path, Lines.ToArray());
        }
    }
}
