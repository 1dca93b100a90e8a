using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace Template.Forms
{
    /// <summary>
    /// Shows the program's name and version, read from its assembly.
    /// </summary>
    public class About : MetroFramework.Forms.MetroForm
    {
        private MetroLabel productLabel;

        public About()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Style and Theme are bound to the METRO_ settings, so a theme change restyles an open
        /// About.
        /// </summary>
        private void InitializeComponent()
        {
            // The entry assembly is the program; under a host without one (a test runner) this one.
            var name = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
            this.productLabel = new MetroLabel();
            this.SuspendLayout();
            // 
            // productLabel
            // 
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new Point(23, 70);
            this.productLabel.Name = "productLabel";
            this.productLabel.Text = string.Format("{0}\r\nVersion {1}", name.Name, name.Version);
            // 
            // About
            // 
            this.ClientSize = new Size(320, 140);
            this.Controls.Add(this.productLabel);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.Resizable = false;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
