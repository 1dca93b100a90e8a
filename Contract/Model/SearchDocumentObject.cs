namespace Contract.Model
{
    /// <summary>
    /// A document with the node it belongs to, as the search screen lists it; Id is the node id.
    /// </summary>
    public class SearchDocumentObject
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string PostCode { get; set; }
        public string Mobile { get; set; }
        public string DocumentId { get; set; }
        public string DocumentTitle { get; set; }
        public string DocumentFilePath { get; set; }
        public string DocumentDate { get; set; }
        public string DocumentScanDate { get; set; }
        public string DocumentTags { get; set; }
        public string Category { get; set; }
    }
}
