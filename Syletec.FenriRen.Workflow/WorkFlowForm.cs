/*
 * Lists the workflow history of one day in a grid. Picking a date loads that day's file into the
 * shared WorkFlowHistory.Current and lists all of it. The buttons then query whatever that load
 * left in Current, so a load must come before any query. Closing the form loads today's file
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Syletec.FenriRen.Workflow.Model;

namespace Syletec.FenriRen.Workflow
{
    /// <summary>
    /// Lists one day's history, all of it or the records of a time span, a document id or a file.
    /// </summary>
    public class WorkFlowForm : Form
    {
        private DateTimePicker datePicker;
        private DateTimePicker fromPicker;
        private DateTimePicker toPicker;
        private TextBox searchTextBox;
        private Button allButton;
        private Button timeButton;
        private Button documentButton;
        private Button fileButton;
        private ListView listView;

        public WorkFlowForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.datePicker = new DateTimePicker();
            this.fromPicker = new DateTimePicker();
            this.toPicker = new DateTimePicker();
            this.searchTextBox = new TextBox();
            this.allButton = new Button();
            this.timeButton = new Button();
            this.documentButton = new Button();
            this.fileButton = new Button();
            this.listView = new ListView();
            this.SuspendLayout();
            // 
            // datePicker
            // 
            this.datePicker.Location = new Point(12, 12);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new Size(220, 23);
            this.datePicker.ValueChanged += new EventHandler(this.datePicker_ValueChanged);
            // 
            // allButton
            // 
            this.allButton.Location = new Point(238, 12);
            this.allButton.Name = "allButton";
            this.allButton.Size = new Size(110, 23);
            this.allButton.Text = "All";
            this.allButton.Click += new EventHandler(this.allButton_Click);
            // 
            // fromPicker
            // 
            this.fromPicker.Format = DateTimePickerFormat.Time;
            this.fromPicker.Location = new Point(12, 41);
            this.fromPicker.Name = "fromPicker";
            this.fromPicker.ShowUpDown = true;
            this.fromPicker.Size = new Size(107, 23);
            this.fromPicker.Value = DateTime.Today;
            // 
            // toPicker
            // 
            this.toPicker.Format = DateTimePickerFormat.Time;
            this.toPicker.Location = new Point(125, 41);
            this.toPicker.Name = "toPicker";
            this.toPicker.ShowUpDown = true;
            this.toPicker.Size = new Size(107, 23);
            this.toPicker.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            // 
            // timeButton
            // 
            this.timeButton.Location = new Point(238, 41);
            this.timeButton.Name = "timeButton";
            this.timeButton.Size = new Size(110, 23);
            this.timeButton.Text = "Between";
            this.timeButton.Click += new EventHandler(this.timeButton_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Location = new Point(12, 70);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new Size(220, 23);
            // 
            // documentButton
            // 
            this.documentButton.Location = new Point(238, 70);
            this.documentButton.Name = "documentButton";
            this.documentButton.Size = new Size(110, 23);
            this.documentButton.Text = "By document ID";
            this.documentButton.Click += new EventHandler(this.documentButton_Click);
            // 
            // fileButton
            // 
            this.fileButton.Location = new Point(354, 70);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new Size(110, 23);
            this.fileButton.Text = "By file";
            this.fileButton.Click += new EventHandler(this.fileButton_Click);
            // 
            // listView
            // 
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.Columns.Add("Date", 140);
            this.listView.Columns.Add("Document ID", 120);
            this.listView.Columns.Add("File", 300);
            this.listView.Columns.Add("Action", 80);
            this.listView.FullRowSelect = true;
            this.listView.Location = new Point(12, 99);
            this.listView.Name = "listView";
            this.listView.Size = new Size(660, 350);
            this.listView.View = View.Details;
            // 
            // WorkFlowForm
            // 
            this.ClientSize = new Size(684, 461);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.allButton);
            this.Controls.Add(this.fromPicker);
            this.Controls.Add(this.toPicker);
            this.Controls.Add(this.timeButton);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.documentButton);
            this.Controls.Add(this.fileButton);
            this.Controls.Add(this.listView);
            this.Name = "WorkFlowForm";
            this.Text = "Workflow History";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs the date handler once, so the list is filled before the user picks anything.
            datePicker_ValueChanged(this, e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Back to today's file, so the history written from now on goes there.
            WorkFlowHistory.Load(DateTime.Now.ParseToFile());
            base.OnFormClosed(e);
        }

        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            // This replaces the shared current history that every other button reads.
            WorkFlowHistory.Load(datePicker.Value.ParseToFile());
            ShowRecords(WorkFlowHistory.Current.All());
        }

        private void allButton_Click(object sender, EventArgs e)
        {
            ShowRecords(WorkFlowHistory.Current.All());
        }

        private void timeButton_Click(object sender, EventArgs e)
        {
            // Only the time of day is taken from the two pickers, joined to the picked date. For
            // example, on day D with 08:00 and 12:30 the span is D 08:00 to D 12:30. By default it
            // is D 00:00:00 to D 23:59:59.
            var day = datePicker.Value.Date;
            ShowRecords(WorkFlowHistory.Current.ByDate(day + fromPicker.Value.TimeOfDay, day + toPicker.Value.TimeOfDay));
        }

        private void documentButton_Click(object sender, EventArgs e)
        {
            ShowRecords(WorkFlowHistory.Current.ByDocumentId(searchTextBox.Text));
        }

        private void fileButton_Click(object sender, EventArgs e)
        {
            ShowRecords(WorkFlowHistory.Current.ByFile(searchTextBox.Text));
        }

        private void ShowRecords(IEnumerable<WorkFlowModel> records)
        {
            // All gives null when the file yields no records.
            listView.DataSource(records ?? new WorkFlowModel[0]);
        }
    }
}
