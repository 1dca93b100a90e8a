/*
 * Edit view: IResult callbacks, showing a SelectedChildObject's properties, and toggling save.
 */
using Contract.Model;

namespace Contract.MVPInterface.View
{
    public interface IEditView : IResult
    {
        void PopulateProperties(SelectedChildObject selectedObject);
        void EnableSave(bool enabled);
    }
}
