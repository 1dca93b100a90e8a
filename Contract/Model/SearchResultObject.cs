namespace Contract.Model
{
    /// <summary>
    /// A row of the child searches: the child and one of its documents.
    /// </summary>
    public class SearchResultObject
    {
        public string Childcode { get; set; }
        public string Surname { get; set; }
        public string Name { get; set; }
        public string DocumentID { get; set; }
        public string Title { get; set; }
        public string DocumentDate { get; set; }
        public string DateScanned { get; set; }
        public string FilePath { get; set; }
        public string Category { get; set; }
    }
}
