/*
 * Scan view contract that, besides the IResult callbacks, displays an Image, its title and a
 * Node's properties, and fills the child code, category and tag lists.
 */
using System.Collections.Generic;
using System.Drawing;
using Contract.Model;

namespace Contract.MVPInterface.View
{
    public interface IScanView : IResult
    {
        void LoadImage(Image image);
        void PopulateChildCodes(IList<string> childcodes);
        void PopulateCategories(IList<string> categories);
        void PopulateTags(string[] tags);
        void PopulateProperties(Node node);
        void PopulateImageTitle(string title);
    }
}
