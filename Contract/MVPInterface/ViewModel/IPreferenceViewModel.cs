/*
 * Contract for editing two string lists, categories and types: load each, add or remove entries,
 * then commit both through a single Save.
 */
namespace Contract.MVPInterface.ViewModel
{
    public interface IPreferenceViewModel
    {
        void LoadCategories();

        void LoadTypes();

        void AddCategory(string category);

        void RemoveCategory(string category);

        void AddType(string type);

        void RemoveType(string type);

        void Save();
    }
}
