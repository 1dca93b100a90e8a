/*
 * Contract for storing a Node and getting an id string through GetAvailableId for a new one.
 */
using Contract.Model;

namespace Contract.MVPInterface.ViewModel
{
    public interface INodePresenter
    {
        void SaveNode(Node node);

        string GetAvailableId();
    }
}
