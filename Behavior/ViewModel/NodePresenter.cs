/*
 * Saves a node through the shared IServiceModel. A node is inserted when no record has its id and
 * updated otherwise. The view gets Success or the error's message. GetAvailableId passes straight
 * through to the service model.
 */
using System;
using System.Globalization;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using Contract.Model;
using Contract.Service;

namespace Behavior.ViewModel
{
    public class NodePresenter : INodePresenter
    {
        readonly IServiceModel _serviceModel;
        readonly INodeView _view;

        public NodePresenter(INodeView view)
        {
            _view = view;

            _serviceModel = ObjectInstance.Instance[typeof(IServiceModel)] as IServiceModel;
        }

        public void SaveNode(Node node)
        {
            try
            {
                // The node's type text is registered first. The returned value then replaces it,
                // as invariant-culture text, before the node is written.
                var nodeType = _serviceModel.InsertNodeType(node.NodeType);
                node.NodeType = nodeType.ToString(CultureInfo.InvariantCulture);

                if (!_serviceModel.HasNodeRecord(node.Id))
                    _serviceModel.InsertNode(node);
                else
                    _serviceModel.UpdateNode(node);

                _view.Success();
            }
            catch (Exception ex)
            {
                _view.Failed(ex.Message);
            }
        }

        public string GetAvailableId()
        {
            return _serviceModel.GetAvailableId();
        }
    }
}
