/*
 * Node view whose failure callback carries a message, unlike IResult's exception.
 */
namespace Contract.MVPInterface.View
{
    public interface INodeView
    {
        void Success();
        void Failed(string message);
    }
}
