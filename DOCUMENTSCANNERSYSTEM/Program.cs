/*
 * Starts the application. It shows a splash form, then checks the license values kept in the
 * registry. If the check passes, it reads the database connection from the registry (showing a
 * setup dialog when none exists) and stores it in AppSettingsHandler. It then registers and
 * resolves the service, loads the database and runs the maximized main form. Order matters:
 * VerifyLicense sets _isTrial, which is read when MainForm is built and when deciding whether to
 * start the updater. GetDatabaseInfo must finish before LoadDatabase, because the saved settings
 * form the database path. WCF endpoint failures get a connection message, and other exceptions are
 * shown to the user.
 */
#region Using Directives
using Behavior;
using Contract.Enum;
using Contract.Exceptions;
using System;
using System.Collections.Generic;
using System.Windows.Forms; 
using Template;
using Template.Base;
using Template.Forms;
using Template.METRO;
using FenriRen.Plugin.XulRunner;
#endregion

namespace DOCUMENTSCANNERSYSTEM
{
    static class Program
    {
        /// <summary>
        /// Written only by VerifyLicense; read when constructing MainForm and when deciding on the
        /// auto-updater.
        /// </summary>
        static bool _isTrial = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] arguments)
        { 
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // Pumping messages around Show lets the splash paint before the blocking license
                // check starts.
                Application.DoEvents();
                var intro = new IntroductionForm();
                intro.Show();
                Application.DoEvents();

                if (VerifyLicense())
                {
                    // Runs outside the inner try, so its exceptions reach the outer handlers
                    // below.
                    GetDatabaseInfo();
                    try
                    {
                        // The contract must be registered before Resolve can return an
                        // implementation.
                        ObjectFactory.Instance.Register<Contract.Service.IServiceContract, ServiceBehavior>();
                        var service = ObjectFactory.Instance.Resolve<Contract.Service.IServiceContract>();

                        // When this returns false, nothing further starts and Main returns.
                        if (service.RunSingleProcess())
                        {
                            // Path and name are joined with no separator, so DBPath must end with
                            // one; "Data\" plus "docs.sdf" gives "Data\docs.sdf".
                            service.LoadDatabase(
                                string.Format("{0}{1}", 
                                AppSettingsHandler.DBPath, AppSettingsHandler.DBName), 
                                AppSettingsHandler.RepositoryType);

                            //Makes form dark
                            Template.Properties.Settings.Default.Theme = true;
                            // The theme flag is saved before MainForm is constructed.
                            Template.Properties.Settings.Default.Save();

                            XulRunner.Load();

                            Form commandForm = null;

                            // Without arguments, commandForm stays null and MainForm receives
                            // null.
                            if (arguments.Length > 0)
                                commandForm = GetCommandForm(arguments);

                            MainForm main = new MainForm(service,
                                new MenuStripRenderer(
                                    System.Drawing.Color.FromArgb(17, 17, 17)),
                                    _isTrial, commandForm);

                            main.WindowState = FormWindowState.Maximized;

                            // The updater starts only for non-trial runs, and any exception from
                            // starting it is discarded so startup continues.
                            if (!_isTrial)
                            {
                                try
                                {
                                    AutoUpdaterDotNET.AutoUpdater.Start(Contract.Helper.Extensions.Configuration("UPDATE_FEED"),
                                        true, 1, AutoUpdaterDotNET.AutoUpdater.RemindLaterFormat.Days);
                                }

                                catch { }
                            }
                            
                            // The splash stays up through all loading and is closed just before
                            // the message loop starts.
                            intro.Close();
                            intro.Dispose();

                            // The application context ends the message loop when main closes.
                            using (ApplicationContext context = new ApplicationContext(main))
                            {
                                Application.Run(context);
                            }
                        }
                    }
		            catch (Exception ex)
		            {
                        // Service or startup failures show only the exception message, not the
                        // stack.
                        MessageBox.Show(ex.Message, "FenriRen Error Message",
                            MessageBoxButtons.OK, MessageBoxIcon.Error); 
		            }
                }
                else
                    MessageBox.Show("License is not valid, please purchase and reinstall the program.", 
                        "FenriRen", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
            catch (System.ServiceModel.EndpointNotFoundException) 
            {
                // Reached when a WCF endpoint cannot be found during the license check or while
                // loading.
                MessageBox.Show("Problem occured on connecting to sever.\r\nMake sure that there is an Internet connection available to proceed.", "FenriRen",
                       MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            catch (Exception ex) 
            {
                // Any other failure shows the full exception text, including the stack trace.
                MessageBox.Show(ex.ToString(), "FenriRen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the first argument picks a form, compared case-sensitively, and only "/import" is
        /// recognized. For "/import scans", an MImportForm gets "scans" as its path; any other
        /// first argument returns null.
        /// </summary>
        private static Form GetCommandForm(this string[] arguments)
        {
            Form form = null;

            switch (arguments[0])
	        {
                case "/import":
                    string importPath = GetIndexValue(arguments, 1);
                    MImportForm import = new MImportForm("", importPath);
                    import.ShowInTaskbar = true;
                    form = import;
                    break; 
	        }

            return form;
        }

        /// <summary>
        /// Returns the element at index, or an empty string when the index is out of range, because
        /// the exception is discarded.
        /// </summary>
        private static string GetIndexValue(this string[] arguments, int index)
        {
            string val = string.Empty;

            try
	        {	        
                val = arguments[index];
	        }
	        catch {}

            return val;
        }

        /// <summary>
        /// If the registry has no connection, the setup dialog runs and the registry is read again.
        /// When the dialog is cancelled the value stays empty, and SaveToSettingsHandler then
        /// raises IndexOutOfRangeException on the missing fields.
        /// </summary>
        static void GetDatabaseInfo()
        {
            string registryvalue = GetCurrentRegistryValue();

            if (string.IsNullOrEmpty(registryvalue))
            {
                ShowDatabaseSetupForm();
                registryvalue = GetCurrentRegistryValue();
            }
            
            SaveToSettingsHandler(registryvalue);
            CopyDefaultDatabaseIfMissing();
        }

        /// <summary>
        /// Reads LicenseKey, FolderPath, LV and checked from the registry. LV is laid out as
        /// "key|user,start,end". While "checked" is "False", the key is validated online, the
        /// connection is stored, and LV is written with a 29-day window. Otherwise the stored LV is
        /// validated and its dates decide trial mode. An expired license shows the trial-end form.
        /// </summary>
        static bool VerifyLicense()
        {
            bool valid = false;
            try
            {
                LicenseService service = new LicenseService();
                Behavior.InstallationService installationService = new Behavior.InstallationService();

                // Retrieve Registry Value
                string licensekey = (string)installationService.GetRegistryValue("LicenseKey");
                string FolderPath = (string)installationService.GetRegistryValue("FolderPath");
                string lv = Convert.ToString(installationService.GetRegistryValue("LV"));
                
                if (!string.IsNullOrEmpty(lv))
                {
                    DateTime todaysDate = DateTime.Now;
                    // For "K|U,start,end", the key is "K" and the date is the third comma field,
                    // "end".
                    string key = lv.Split('|')[0];
                    string date2 = lv.Split(',')[2];
                    TimeSpan diff2 = DateTime.Parse(date2) - todaysDate;

                    // TimeSpan.Days truncates, so 23 hours left gives 0 and counts as expired, as
                    // does any past end date.
                    if (diff2.Days < 1 &&
                        licensekey.Equals(key, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw new LicenseExpiredException();
                    }
                }
                
                // A missing value converts to an empty string, which is not "False", so it takes
                // the else branch.
                if (Convert.ToString(installationService.GetRegistryValue("checked")).Equals("False", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (service.ValidateUserKey(licensekey, ""))
                    {
                        // details must hold "FileName" and "RepositoryType"; a missing key throws
                        // KeyNotFoundException, which is not caught here.
                        IDictionary<string, string> details = service.GetDatabaseType(licensekey);
                        installationService.SetRegistryValue("connection", installationService.ConstructConnectionValue(details["FileName"], FolderPath, GetRepositoryType(details["RepositoryType"])));

                        DateTime date1 = DateTime.Now.Date;
                        DateTime date2 = DateTime.Now.AddDays(29);
                        TimeSpan diff2 = date2.Subtract(date1);

                        // date2 is now plus 29 days, minus midnight today. At 18:00 that is 29.75
                        // days, which is 30 or less, so the run is marked as trial.
                        if (diff2.TotalDays <= 30)
                        {
                            _isTrial = true;
                        }

                        if (diff2.TotalDays < 1)
                        {
                            throw new LicenseExpiredException();
                        }

                        // The user field is written empty and the dates use the current culture's
                        // default DateTime format.
                        string lv2 = string.Format("{0}|{1},{2},{3}", licensekey, "", date1, date2);

                        installationService.SetRegistryValue("LV", lv2);
                        // Setting "checked" to True makes later runs use the stored LV instead of
                        // the online check.
                        installationService.SetRegistryValue("checked", "True");
                        
                        valid = true;
                    }
                    else
                    {
                        // A rejected key leaves valid false, so Main also shows its license
                        // message.
                        MessageBox.Show("Problem occured on connecting to sever.\r\nMake sure that there is an Internet connection available to proceed.", "FenriRen",
                            MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    }
                }
                else
                {
                    //Determine if Lv still valid
                    object lv2 = installationService.GetRegistryValue("LV") ?? string.Empty;
                    service = new LicenseService(lv2);

                    if (string.IsNullOrEmpty(lv2.ToString()))
                    {
                        valid = false;
                        return valid;
                    }

                    valid = service.Validate();

                    // Splitting on ',' makes field 0 "key|user", field 1 the start date and field
                    // 2 the end date.
                    DateTime dateTo = DateTime.Parse(lv2.ToString().Split(',')[2]);
                    DateTime dateFrom = DateTime.Parse(lv2.ToString().Split(',')[1]);

                    TimeSpan diff2 = dateTo.Subtract(dateFrom);

                    if (diff2.TotalDays <= 30)
                    {
                        _isTrial = true;
                    }

                    if (diff2.TotalDays < 1)
                    {
                        throw new LicenseExpiredException();
                    }
                }
            }
            catch (LicenseExpiredException)
            {
                // Yes opens the purchase page. Either answer then shows TrialEndForm, and its
                // message loop blocks until that form closes.
                if (MessageBox.Show("Your 30 Day License key has just expired! please purchase to continue using.", "FenriRen", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.Yes))
                {
                    Contract.Helper.Extensions.OpenWithShell("https://vendor.example/BuyNow/Default.aspx");
                }
                Application.Run(new TrialEndForm());
            }
            catch (IndexOutOfRangeException)
            {
                // Raised when LV has fewer than three comma fields.
                MessageBox.Show("License is not valid, please purchase and reinstall the program.", "FenriRen", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return valid;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws ArgumentException for an unknown name.
        /// </summary>
        private static RepositoryType GetRepositoryType(string value)
        {
            return (RepositoryType)Enum.Parse(typeof(RepositoryType), value);
        }

        /// <summary>
        /// Expects "name,folder,type": "docs.sdf,Data\,SqlCe" sets DBName to docs.sdf, DBPath to
        /// Data\ and RepositoryType to SqlCe. A comma inside the folder would shift the fields.
        /// </summary>
        private static void SaveToSettingsHandler(string connectionDetails)
        {
            string[] connectionFields = connectionDetails.Split(',');
            AppSettingsHandler.DBName = connectionFields[0];
            AppSettingsHandler.DBPath = connectionFields[1];
            AppSettingsHandler.RepositoryType = (RepositoryType)Enum.Parse(typeof(RepositoryType), connectionFields[2]);
            AppSettingsHandler.Save();
        }
        
        /// <summary>
        /// If the configured database file is absent, the default file for the repository type is
        /// copied from the working directory, overwriting. If that default is absent too, nothing
        /// happens.
        /// </summary>
        private static void CopyDefaultDatabaseIfMissing()
        {
            string path = string.Format("{0}{1}", AppSettingsHandler.DBPath, AppSettingsHandler.DBName);
            if (!System.IO.File.Exists(path))
	        {
                string dbname = GetDbName();
                string currentpath = string.Format("{0}{1}", System.IO.Directory.GetCurrentDirectory(), dbname);
                if (System.IO.File.Exists(currentpath))
                    System.IO.File.Copy(currentpath, path, true);
	        }
        }

        /// <summary>
        /// The connection and LV are written only when the dialog returns OK. LV's start date uses
        /// MM/dd/yyyy. Its third field is "infinite" when a key was entered, otherwise "30".
        /// </summary>
        static void ShowDatabaseSetupForm()
        {
            Behavior.InstallationService service = new Behavior.InstallationService();
            DatabaseSetupForm setup = new DatabaseSetupForm();

            if (setup.ShowDialog().Equals(DialogResult.OK))
            {
                service.SetRegistryValue("connection", service.ConstructConnectionValue(
                    setup.FileName, setup.FilePath, setup.RepositoryType));

                string lv_iniDate = DateTime.Now.ToString("MM/dd/yyyy");
                string lv_expireDate = (!string.IsNullOrEmpty(setup.LiscenseKey)) ? "infinite" : "30";

                string lv = string.Format("{0}|{1},{2},{3}", setup.LiscenseKey, setup.LicenseUser, lv_iniDate, lv_expireDate);

                service.SetRegistryValue("LV", lv); 
            }
        }

        /// <summary>
        /// Repository types without a case here get an empty name.
        /// </summary>
        private static string GetDbName()
        {
            string dbname = "";

            switch (AppSettingsHandler.RepositoryType)
            {
                case RepositoryType.Access:
                    dbname = Properties.Resources.accessDefaultName;
                    break;
                case RepositoryType.SqlServer:
                    dbname = Properties.Resources.sqlDefaultName;
                    break;
                case RepositoryType.SqlCe:
                    dbname = Properties.Resources.sqlCeDefaultName;
                    break;
            }

            return dbname;
        }

        /// <summary>
        /// Returns an empty string when "connection" is missing, or after showing the message of
        /// any exception thrown while reading it.
        /// </summary>
        static string GetCurrentRegistryValue()
        {
            string connectionvalue = "";
            try
            {
                Behavior.InstallationService service = new Behavior.InstallationService();
                object registryvalue = service.GetRegistryValue("connection");

                if (registryvalue != null)
                {
                    connectionvalue = registryvalue.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return connectionvalue;
        }
    }
}
