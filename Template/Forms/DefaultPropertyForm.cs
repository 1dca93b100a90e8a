/*
 * Docked pane that shows a node's properties in a grid without its toolbar or help area.
 * DoChangeProperty swaps the shown object, and passing null empties the grid.
 */
using System.Windows.Forms;
using Contract.Model;
using WeifenLuo.WinFormsUI.Docking;

namespace Template.Forms
{
    /// <summary>
    /// The docked property pane: the selected node's details and those of its selected document.
    /// </summary>
    public class DefaultPropertyForm : DockContent
    {
        private PropertyGrid propertyGrid;

        public DefaultPropertyForm()
        {
            InitializeComponent();
        }

        public void DoChangeProperty(Node node)
        {
            propertyGrid.SelectedObject = node;
        }

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.SuspendLayout();
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.ToolbarVisible = false;
            this.ClientSize = new System.Drawing.Size(250, 400);
            this.Controls.Add(this.propertyGrid);
            this.Name = "DefaultPropertyForm";
            this.Text = "Properties";
            this.ResumeLayout(false);
        }
    }
}
