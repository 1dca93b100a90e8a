namespace Contract.MVPInterface.View
{
    /// <summary>
    /// The document browser: the outcome of open, print and remove.
    /// </summary>
    public interface IDocBrowserView : IResult
    {
    }
}
