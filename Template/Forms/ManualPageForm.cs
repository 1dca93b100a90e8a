/*
 * Builds an empty 640×480 Metro window titled Manual whose font, colour style and theme follow the
 * user settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Template.Forms
{
    /// <summary>
    /// The manual window; the program ships no manual text to show in it.
    /// </summary>
    public class ManualPageForm : MetroFramework.Forms.MetroForm
    {
        public ManualPageForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ManualPageForm
            // 
            this.ClientSize = new Size(640, 480);
            this.DataBindings.Add(new Binding("Font", global::Template.Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Style", global::Template.Properties.Settings.Default, "METRO_FORETHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new Binding("Theme", global::Template.Properties.Settings.Default, "METRO_BACKTHEME", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Name = "ManualPageForm";
            this.Text = "Manual";
            this.ResumeLayout(false);
        }
    }
}
