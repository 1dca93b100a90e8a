/*
 * Contract for a backup step: set DocumentSource and SavingLocation, then call BackUpProcess.
 */
namespace Contract.MVPInterface.ViewModel
{
    public interface IBackUpViewModel
    {
        string DocumentSource { get; set; }

        string SavingLocation { get; set; }

        void BackUpProcess();
    }
}
