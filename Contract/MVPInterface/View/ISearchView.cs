/*
 * Search view contract that fills option categories, tags and result rows, and sets an ImageList.
 * It also manages a filter result list through contains, clear, add and select-all calls, plus
 * begin and end update calls.
 */
using System.Collections.Generic;
using Contract.Model;
using System.Windows.Forms;
namespace Contract.MVPInterface.View
{
    public interface ISearchView : IResult
    {
        void PopulateSearchOptionCategory(IList<string> result);
        void PopulateTags(IList<string> tags);
        void PopulateListView(IList<SearchDocumentObject> searchResults);
        void InitializeImageList(ImageList imageList);
        bool FilterResultsContains(string tag);
        void FilterResultsClear();
        void FilterResultsAdd(string key);
        void FilterResultBeginUpdate();
        void FilterResultEndUpdate();
        void FilterResultSelectAllItems();
    }
}
