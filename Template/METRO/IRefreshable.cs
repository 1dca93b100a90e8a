/*
 * Contract with a single parameterless method for refreshing a form.
 */
namespace Template.METRO
{
    public interface IRefreshable
    {
        void RefreshForm();
    }
}
