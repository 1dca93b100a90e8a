using Contract.Enum;

namespace Contract.Model
{
    /// <summary>
    /// A row of tblChild, shown under its parent in the tree.
    /// </summary>
    public class Child : IImage
    {
        public string ChildCode { get; set; }
        public string Surname { get; set; }
        public string ForeName { get; set; }
        public string ParentCode { get; set; }

        public string GetPresentName()
        {
            return string.Format("{0} {1}", ForeName, Surname).Trim();
        }

        public ImageType IdentifyImageType()
        {
            return ImageType.CHILD;
        }
    }
}
