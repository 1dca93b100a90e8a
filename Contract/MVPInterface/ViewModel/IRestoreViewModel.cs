/*
 * Same shape as the backup contract: set DocumentSource and SavingLocation, then call
 * RestoreProcess.
 */
namespace Contract.MVPInterface.ViewModel
{
    public interface IRestoreViewModel
    {
        string DocumentSource { get; set; }

        string SavingLocation { get; set; }

        void RestoreProcess();
    }
}
