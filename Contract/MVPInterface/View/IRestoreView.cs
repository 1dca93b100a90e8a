namespace Contract.MVPInterface.View
{
    /// <summary>
    /// The restore screen: the outcome of RestoreProcess.
    /// </summary>
    public interface IRestoreView : IResult
    {
    }
}
