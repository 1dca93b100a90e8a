/*
 * Contract for the search screen: load records, tags and icons, then search by category and key,
 * by a tag list, or between a from and a to date passed as strings.
 */
using System.Collections.Generic;

namespace Contract.MVPInterface.ViewModel
{
    public interface ISearchViewModel
    {
        void LoadRecords();

        void LoadTags();

        void ChangeCategory(string category);

        void SearchDocument(string category, string searchKey);

        void LoadIcons();

        void FilterTags(IList<string> documentIds);

        void SearchByTags(IList<string> tags);

        void SearchByDate(string from, string to);
    }
}
