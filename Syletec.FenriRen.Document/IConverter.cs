namespace Syletec.FenriRen.Document
{
    /// <summary>
    /// Converts Document to its saving type; true when the target file was written.
    /// </summary>
    public interface IConverter
    {
        IDocument Document { get; set; }

        bool Convert();
    }
}
