/*
 * Contract for keeping a list of filter strings: load it, add or remove entries, then save.
 */
namespace Contract.MVPInterface.ViewModel
{
    public interface IFilterViewModel
    {
        void LoadFilters();

        void AddFilter(string filter);

        void RemoveFilter(string filter);

        void Save();
    }
}
