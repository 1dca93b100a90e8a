namespace Data.Sql
{
    /// <summary>
    /// The SQL Server repository; MariaDB stands in for SQL Server, so it runs on Repository's code.
    /// </summary>
    internal class SqlRepository : Repository
    {
        public SqlRepository(string connectionString) : base(connectionString)
        {
        }
    }
}
