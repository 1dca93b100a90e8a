namespace Contract.MVPInterface.View
{
    /// <summary>
    /// The back-up screen: the outcome of BackUpProcess.
    /// </summary>
    public interface IBackupView : IResult
    {
    }
}
