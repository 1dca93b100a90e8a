using System;
using System.IO;
using Behavior;
using System.Diagnostics;

namespace FenriRen.Plugin.OfficePlugin
{
    public static class PluginUtility
    {
        #region Properties
        private static string FolderDirectory
        {
            get
            {
				// The path is rebuilt on every read, and is relative to the user's Personal (My
				// Documents) folder.
				return Path.Combine(Environment.GetFolderPath(Environment.
                    SpecialFolder.Personal), @"FenriRen\Documents");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Create a directory to store files
        /// </summary>
        public static void CreateDocumentsDirectory()
        {
            // CreateDirectory also creates the missing FenriRen parent folder.
            if (!Directory.Exists(FolderDirectory))
                Directory.CreateDirectory(FolderDirectory);
        }

        /// <summary>
        /// Create a temporary file
        /// </summary>
        /// <param name="extension">default file format</param>
        /// <returns>return temporary file name</returns>
        public static string CreateTemporaryFileName(string extension)
        {
            // GetRandomFileName returns a name with its own random extension, so that extension is
            // dropped and the given one appended. The caller supplies the dot, e.g. ".docx".
            string completeFileName = Path.GetFileNameWithoutExtension(Path.
                GetRandomFileName()) + extension;
            return Path.Combine(FolderDirectory, completeFileName);
        }

        public static void StartApplication(string argument)
        {
            InstallationService service = new InstallationService();
            // A missing or unreadable "ExecutableFile" value comes back null or empty.
            string executableFile = Convert.ToString(service.GetRegistryValue("ExecutableFile"));
            if (string.IsNullOrEmpty(executableFile))
                throw new InvalidOperationException("The program to start is not registered (ExecutableFile).");
            ProcessStartInfo processInfo = new ProcessStartInfo(executableFile, 
                argument);
            Process.Start(processInfo);
        }

        public static void SaveTemporary(this string file)
        {
        }
        #endregion
    }
}
