/*
 * Keeps the database folder, database file name and repository type in
 * Template.Properties.Settings.Default. Every getter and setter reads or writes that settings
 * object directly. Nothing is persisted until Save is called.
 */
using System;
using Template.Properties;

namespace DOCUMENTSCANNERSYSTEM
{
    public class AppSettingsHandler
    {
        public static string DBPath
        {
            get { return Settings.Default.DBPath; }
            set { Settings.Default.DBPath = value; }
        }

        public static string DBName
        {
            get { return Settings.Default.DBName; }
            set { Settings.Default.DBName = value; }
        }

        /// <summary>
        /// Sets both values in memory only, so callers still need Save to keep them across runs.
        /// </summary>
        public static void AddDbLocation(string path, string name)
        {
            Settings.Default.DBPath = path;
            Settings.Default.DBName = name;
        }

        public static void AddDbLocation(string path, string name, Contract.Enum.RepositoryType type)
        {
            Settings.Default.DBPath = path;
            Settings.Default.DBName = name;
            Settings.Default.RepositoryType = type;
        }

        public static Contract.Enum.RepositoryType RepositoryType
        {
            set { Settings.Default.RepositoryType = value; }
            get { return Settings.Default.RepositoryType; }
        }

        public static void Save()
        {
            Settings.Default.Save();
        }
    }
}
