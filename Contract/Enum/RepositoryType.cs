/*
 * Three repository kinds a caller can choose: Access, SqlCe, SqlServer.
 */
namespace Contract.Enum
{
    public enum RepositoryType
    {
        Access,
        SqlCe,
        SqlServer
    }
}
