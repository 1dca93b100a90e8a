/*
 * Unpacks a zip archive from the process's current directory into a folder under a configurable
 * base path, then points that path at the unpacked folder. Set Path before calling Load, because
 * Load reads it as the extraction root and then replaces it with the runtime folder.
 */
using System;
using System.IO;
using Ionic.Zip;

namespace FenriRen.Plugin.XulRunner
{
    public static class XulRunner
    {
        /// <summary>
        /// The default base is a FenriRen folder under the user's Personal folder, and it is not
        /// created here.
        /// </summary>
        private static String _path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "FenriRen");
        public static String Path {
            get
            {
                return _path;
            }
            set
            {
                _path = value;
            }
        }

        public static void Load()
        {
            // The archive is looked up in the current directory at call time, not in the
            // executable's folder.
            String xulrunner = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "xulrunner-1.9.0.1.en-US.win32.zip");
            String dest = System.IO.Path.Combine(_path, "xulrunner");
            // Extraction runs only when the runtime folder is missing; a failed one removes what it
            // unpacked, so the next Load unpacks again, and is thrown.
            if (!Directory.Exists(dest))
            {
                using (ZipFile file = ZipFile.Read(xulrunner))
                {
                    foreach (ZipEntry ent in file)
                    {
                        try
                        {
                            // Entries are extracted into the base path rather than into dest, and
                            // DoNotOverwrite keeps any file that already exists.
                            ent.Extract(_path, ExtractExistingFileAction.DoNotOverwrite);
                        }
                        catch
                        {
                            if (Directory.Exists(dest)) Directory.Delete(dest, true);
                            throw;
                        }
                    }
                }
            }

            // Path is replaced even when nothing was extracted, so callers read the runtime
            // location from Path after Load.
            _path = dest;
        }

    }
}
