namespace Data.Sql
{
    /// <summary>
    /// The SQL Server Compact repository; MariaDB stands in for it, so it runs on Repository's code.
    /// </summary>
    internal class SqlCeRepository : Repository
    {
        public SqlCeRepository(string connectionString) : base(connectionString)
        {
        }
    }
}
