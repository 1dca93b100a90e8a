namespace Template.Forms
{
    /// <summary>
    /// The import screen the document browser opens when the Metro theme is off; the same screen as MImportForm.
    /// </summary>
    public class DImportForm : MImportForm
    {
        public DImportForm(string nodeId) : base(nodeId)
        {
        }
    }
}
