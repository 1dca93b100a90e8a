/*
 * Shows a fixed dialog with one labelled text box per entry of Fields, filled from a Node, and
 * hands the edited node to a NodePresenter when Save is clicked. The presenter answers through
 * Success, which closes the dialog with OK, or through Failed, which shows its message and leaves
 * the dialog open for another try. A node with no id gets one from the presenter before the form
 * is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Behavior.ViewModel;
using Contract.Model;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;

namespace Template.Forms
{
    /// <summary>
    /// Dialog that creates a node (with the next free id) or edits one, through NodePresenter.
    /// </summary>
    public class NodeForm : Form, INodeView
    {
        /// <summary>
        /// The order must match the values array in the constructor and the indexes in
        /// btnSave_Click. Row 0 of the table holds the id label, and row i+1 holds Fields[i].
        /// </summary>
        private static readonly string[] Fields = { "Name", "Type", "Address 1", "Address 2", "Address 3", "Address 4", "Post code", "Country", "Telephone", "Mobile", "Email" };
        private readonly INodePresenter _presenter;
        private readonly Node _node;
        private TableLayoutPanel table;
        private TextBox[] textBoxes;
        private Label idLabel;
        private Button btnSave;
        private Button btnCancel;

        public NodeForm(Node node)
        {
            _presenter = new NodePresenter(this);
            _node = node;
            // A null or empty id marks a new node, so the presenter supplies the next one.
            if (string.IsNullOrEmpty(_node.Id)) _node.Id = _presenter.GetAvailableId();
            InitializeComponent();
            var values = new[] { node.Name, node.NodeType, node.Address1, node.Address2, node.Address3, node.Address4, node.PostCode, node.Country, node.Telephone, node.Mobile, node.Email };
            // Null fields show as empty text. Values are trimmed for display, so a save writes
            // back the trimmed text.
            for (int i = 0; i < Fields.Length; i++) textBoxes[i].Text = (values[i] ?? string.Empty).Trim();
            idLabel.Text = "Id #: " + _node.Id;
        }

        public void Success()
        {
            DialogResult = DialogResult.OK;
        }

        public void Failed(string message)
        {
            MessageBox.Show(this, message, "FenriRen", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _node.Name = textBoxes[0].Text;
            _node.NodeType = textBoxes[1].Text;
            _node.Address1 = textBoxes[2].Text;
            _node.Address2 = textBoxes[3].Text;
            _node.Address3 = textBoxes[4].Text;
            _node.Address4 = textBoxes[5].Text;
            _node.PostCode = textBoxes[6].Text;
            _node.Country = textBoxes[7].Text;
            _node.Telephone = textBoxes[8].Text;
            _node.Mobile = textBoxes[9].Text;
            _node.Email = textBoxes[10].Text;
            _presenter.SaveNode(_node);
        }

        private void InitializeComponent()
        {
            this.table = new TableLayoutPanel();
            this.idLabel = new Label();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.textBoxes = new TextBox[Fields.Length];
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.ColumnCount = 2;
            this.table.Dock = DockStyle.Top;
            this.table.AutoSize = true;
            this.table.Controls.Add(this.idLabel, 1, 0);
            for (int i = 0; i < Fields.Length; i++)
            {
                this.textBoxes[i] = new TextBox { Name = Fields[i].Replace(" ", ""), Width = 260 };
                this.table.Controls.Add(new Label { Text = Fields[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i + 1);
                this.table.Controls.Add(this.textBoxes[i], 1, i + 1);
            }
            this.idLabel.AutoSize = true;
            this.idLabel.Name = "idLabel";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(196, 330);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(277, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            // 
            // NodeForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(364, 365);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.table);
            this.DataBindings.Add(new Binding("Font", Properties.Settings.Default, "DefaultFont", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = Properties.Settings.Default.DefaultFont;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NodeForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Node";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
