namespace Contract.Model
{
    /// <summary>
    /// One stored document as the browser, the search and the import and scan screens see it;
    /// FilePath is relative to the node's document folder.
    /// </summary>
    public class Document
    {
        public string DocumentID { get; set; }

        public string Title { get; set; }

        public string DateScanned { get; set; }

        public string DocumentDate { get; set; }

        public string DocumentReference { get; set; }

        public string Category { get; set; }

        public string FilePath { get; set; }

        public string Comments { get; set; }
    }
}
