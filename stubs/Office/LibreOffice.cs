// Part of the stand-in for the Office applications (Word, Excel, PowerPoint), which cannot run
// here: every export and save-as is handed on to Debian's LibreOffice in headless mode.
using System;
using System.Diagnostics;
using System.IO;

namespace OfficeStandIn
{
    public static class LibreOffice
    {
        private static readonly string Profile = Path.Combine(Path.GetTempPath(), "FenriRenOfficeProfile");

        /// <summary>
        /// Converts source into target with soffice --convert-to, e.g. "pdf" or "html".
        /// </summary>
        public static void Convert(string source, string target, string format)
        {
            source = Native(source);
            target = Native(target);
            if (!File.Exists(source)) throw new FileNotFoundException("Document not found", source);
            string outDir = Path.Combine(Path.GetTempPath(), "FenriRenOffice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            try
            {
                var info = new ProcessStartInfo("soffice", string.Format(
                    "--headless --norestore \"-env:UserInstallation=file://{0}\" --convert-to {1} --outdir \"{2}\" \"{3}\"",
                    Profile, format, outDir, source))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(info))
                {
                    process.StandardOutput.ReadToEnd();
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }
                string produced = Path.Combine(outDir, Path.GetFileNameWithoutExtension(source) + "." + format.Split(':')[0]);
                if (!File.Exists(produced)) throw new IOException("LibreOffice could not convert " + source);
                File.Copy(produced, target, true);
            }
            finally
            {
                Directory.Delete(outDir, true);
            }
        }

        /// <summary>
        /// The callers build paths with backslashes; soffice needs the system's separator.
        /// </summary>
        private static string Native(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }
    }
}
