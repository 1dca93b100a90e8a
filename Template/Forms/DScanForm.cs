namespace Template.Forms
{
    /// <summary>
    /// The scan screen the document browser opens when the Metro theme is off; the same screen as MScanForm.
    /// </summary>
    public class DScanForm : MScanForm
    {
        public DScanForm(string nodeId) : base(nodeId)
        {
        }
    }
}
