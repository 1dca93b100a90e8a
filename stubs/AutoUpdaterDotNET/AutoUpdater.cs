// Stand-in for AutoUpdater.NET, which is not served as a package: Start reads the update feed
// (<item><version/><url/></item>) and, when it names a newer version than the program's, offers
// its download; when no feed can be read it does nothing.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        public enum RemindLaterFormat { Minutes, Hours, Days }

        public static void Start(string appCast, bool remindLater, int remindLaterAt, RemindLaterFormat remindLaterFormat)
        {
            XElement item;
            try
            {
                item = XDocument.Load(appCast).Element("item");
            }
            catch (Exception)
            {
                return;
            }
            var program = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            Version offered;
            if (item == null || !Version.TryParse((string)item.Element("version"), out offered) || offered <= program) return;
            if (MessageBox.Show(string.Format("Version {0} is available (you have {1}). Download it now?", offered, program),
                    "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                string url = (string)item.Element("url");
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", url);
                else Process.Start(url);
            }
        }
    }
}
