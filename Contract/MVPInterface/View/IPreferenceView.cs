/*
 * Preference view: IResult callbacks plus filling category and type lists from arrays.
 */
namespace Contract.MVPInterface.View
{
    public interface IPreferenceView : IResult
    {
        void PopulateCategories(string[] categories);
        void PopulateTypes(string[] types);
    }
}
