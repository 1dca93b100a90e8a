namespace Contract.Repository
{
    /// <summary>
    /// A tag linked to a document.
    /// </summary>
    public class SearchTagObject
    {
        public string DocumentID { get; set; }
        public string TagId { get; set; }
        public string TagDescription { get; set; }
    }
}
