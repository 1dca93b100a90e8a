/*
 * Filter view that receives filter names, each paired with a bool.
 */
using System.Collections.Generic;
namespace Contract.MVPInterface.View
{
    public interface IFilterView
    {
        void PopulateFilterBox(IDictionary<string, bool> filters);
    }
}
