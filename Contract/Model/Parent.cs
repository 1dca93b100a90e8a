using System.Collections.Generic;
using Contract.Enum;

namespace Contract.Model
{
    /// <summary>
    /// A row of tblParent with its children, shown as a root of the parent/child tree.
    /// </summary>
    public class Parent : IImage
    {
        private IList<Child> _children;

        public string ParentCode { get; set; }
        public string Surname { get; set; }
        public string MothersName { get; set; }
        public string Fathersname { get; set; }

        public string GetPresentName()
        {
            return string.IsNullOrEmpty(Surname) ? ParentCode : string.Format("{0} ({1})", Surname, ParentCode);
        }

        public ImageType IdentifyImageType()
        {
            return ImageType.PARENTS;
        }

        public IList<Child> GetChildren()
        {
            return _children;
        }

        public void SetChildren(IList<Child> children)
        {
            _children = children;
        }
    }
}
