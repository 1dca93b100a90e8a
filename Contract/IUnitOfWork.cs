/*
 * Single-method contract for committing pending changes through SaveChanges.
 */
namespace Contract
{
    public interface IUnitOfWork
    {
        void SaveChanges();
    }
}
