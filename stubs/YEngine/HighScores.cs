// Small working replacement of YEngine's high-score table (HighScores, HighScoreData), written
// from how this game calls it. It is not the engine's own code. The table lives in memory (and in
// GlobalVariablePool as "HighScoreData"); LevelManager loads it from and saves it to an XML file in
// the storage folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace YEngine
{
    /// <summary>
    /// One line of the Hall of Fame.
    /// </summary>
    public class HighScoreEntry
    {
        /// <summary>
        /// The player's name.
        /// </summary>
        public string PlayerName;

        /// <summary>
        /// The level reached.
        /// </summary>
        public int Level;

        /// <summary>
        /// The score (zombies killed).
        /// </summary>
        public int Score;

        /// <summary>
        /// The mode: "Sentinel" (Adventure) or "Survival" (Wipeout).
        /// </summary>
        public string Mode;
    }

    /// <summary>
    /// The high-score table, best first (higher score, then higher level).
    /// </summary>
    public class HighScoreData
    {
        /// <summary>
        /// How many entries are kept per mode.
        /// </summary>
        public const int MaxEntriesPerMode = 10;

        /// <summary>
        /// The entries, best first.
        /// </summary>
        public List<HighScoreEntry> Entries = new List<HighScoreEntry>();

        /// <summary>
        /// Puts an entry in its place (after equal ones) and drops the worst entries of its mode
        /// beyond MaxEntriesPerMode.
        /// </summary>
        public void Add(HighScoreEntry entry)
        {
            int index = 0;
            while (index < Entries.Count && !IsBetter(entry, Entries[index]))
            {
                index++;
            }
            Entries.Insert(index, entry);

            int kept = 0;
            for (int i = 0; i < Entries.Count; i++)
            {
                if (Entries[i].Mode == entry.Mode)
                {
                    kept++;
                    if (kept > MaxEntriesPerMode)
                    {
                        Entries.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// True when a ranks strictly above b.
        /// </summary>
        private static bool IsBetter(HighScoreEntry a, HighScoreEntry b)
        {
            if (a.Score != b.Score)
            {
                return a.Score > b.Score;
            }
            return a.Level > b.Level;
        }
    }

    /// <summary>
    /// Keeps the high-score table of the running game.
    /// </summary>
    public static class HighScores
    {
        private static readonly HighScoreData data = new HighScoreData();

        /// <summary>
        /// The table; the same object is registered as "HighScoreData" in GlobalVariablePool.
        /// </summary>
        public static HighScoreData Data
        {
            get { return data; }
        }

        /// <summary>
        /// Adds an entry to the table.
        /// </summary>
        public static void SaveHighScore(string playerName, int level, int score, string mode)
        {
            HighScoreEntry entry = new HighScoreEntry();
            entry.PlayerName = string.IsNullOrEmpty(playerName) ? "Player" : playerName;
            entry.Level = level;
            entry.Score = score;
            entry.Mode = mode ?? string.Empty;
            data.Add(entry);
        }

        /// <summary>
        /// Replaces the table's entries with those saved in the file, if it exists and reads
        /// well; otherwise the table is left empty.
        /// </summary>
        internal static void Load(string path)
        {
            data.Entries.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                HighScoreData saved;
                using (FileStream stream = File.OpenRead(path))
                {
                    saved = (HighScoreData)new XmlSerializer(typeof(HighScoreData)).Deserialize(stream);
                }
                if (saved != null && saved.Entries != null)
                {
                    foreach (HighScoreEntry entry in saved.Entries)
                    {
                        if (entry != null)
                        {
                            data.Add(entry);
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                data.Entries.Clear();
            }
            catch (XmlException)
            {
                data.Entries.Clear();
            }
        }

        /// <summary>
        /// Writes the table to the file as XML.
        /// </summary>
        internal static void Save(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(HighScoreData)).Serialize(stream, data);
            }
        }
    }
}
