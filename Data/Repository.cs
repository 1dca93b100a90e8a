/*
 * Runs SQL text against one shared database connection and returns the results in one of three
 * forms: lists of column-name-to-string dictionaries, a DataTable, or a flag for whether any row
 * was affected. Every public operation locks the connection and builds its command through
 * CreateCommand, so a leading TOP clause is rewritten to LIMIT. It then opens the connection,
 * executes, and closes it again in a finally block, so the connection stays open only for the
 * length of one call. Parameterised variants add one parameter per dictionary entry before
 * executing. Dispose closes and releases the connection for good.
 */
using Contract.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
// Access, SQL Server and SQL Server Compact are not here: MariaDB (run with --sql-mode=MSSQL)
// stands in for all three, reached through MySqlConnector under the names this class was written with.
using OleDbConnection = MySqlConnector.MySqlConnection;
using OleDbCommand = MySqlConnector.MySqlCommand;
using OleDbDataAdapter = MySqlConnector.MySqlDataAdapter;
using OleDbDataReader = MySqlConnector.MySqlDataReader;
using OleDbParameter = MySqlConnector.MySqlParameter;

namespace Data
{
    internal class Repository : IRepository, IDisposable
    {
        /// <summary>
        /// The one connection used by every call; it also serves as the lock object, so concurrent
        /// callers on one instance run their statements one after another.
        /// </summary>
        private readonly OleDbConnection _connection;
        private bool _disposed;

        public Repository(string connectionString)
        {
            _connection = new OleDbConnection(connectionString);
        }

        ~Repository()
        {
            // The finalizer passes false, which skips everything in Dispose(bool); only an
            // explicit Dispose closes the connection.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Once an explicit disposal has run, _disposed makes later calls do nothing; a call with
        /// disposing false leaves _disposed unset.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_connection != null)
                    {
                        _connection.Close();
                        _connection.Dispose();
                    }

                    _disposed = true;
                }
            }
        }

        public IList<IDictionary<string, string>> Select(string selectCommand)
        {
            IList<IDictionary<string, string>> result = null;
            lock (_connection)
            {
                using (var cmd = CreateCommand(selectCommand))
                {
                    // Opening happens inside the lock, so no other call can close the connection
                    // between open and execute.
                    OpenConnection();
                    try
                    {
                        result = ExecuteCommand(cmd);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Closing in finally leaves the connection closed even when the query
                        // throws, so the next call's OpenConnection starts from a known state.
                        CloseConnection();
                    }
                }
            }
            return result;
        }

        public IList<IDictionary<string, string>> Select(string selectCommand, IDictionary<string, object> args)
        {
            IList<IDictionary<string, string>> result = null;
            lock (_connection)
            {
                using (var cmd = CreateCommand(selectCommand))
                {
                    OpenConnection();
                    try
                    {
                        // Each entry becomes one parameter named by its key exactly as given, so
                        // keys must match the placeholder names in the command text; a null args
                        // throws here, after opening, and the finally block still closes.
                        foreach (KeyValuePair<string, object> arg in args)
                            cmd.Parameters.Add(new OleDbParameter(arg.Key, arg.Value));

                        result = ExecuteCommand(cmd);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }
            return result;
        }

        public IList<IDictionary<string, string>> Select(string selectCommand, string arg)
        {
            // Single quotes are doubled before the value is placed into the {0} slot of the format
            // string, so O'Brien becomes O''Brien; a null arg formats as an empty string.
            string safeArg = arg == null ? null : arg.Replace("'", "''");
            return Select(string.Format(selectCommand, safeArg));
        }

        public bool Insert(string insertCommand)
        {
            bool result = false;
            lock (_connection)
            {
                // The adapter only carries the command here; the statement runs directly through
                // ExecuteNonQuery, not through filling or updating a DataSet.
                using (var insert = new OleDbDataAdapter())
                {
                    try
                    {
                        insert.InsertCommand = CreateCommand(insertCommand);
                        OpenConnection();
                        // True means at least one row was affected; zero affected rows gives false
                        // rather than an exception.
                        if (insert.InsertCommand.ExecuteNonQuery() != 0)
                            result = true;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }

            return result;
        }

        public bool Update(string updateCommand, IDictionary<string, object> args)
        {
            bool result = false;
            lock (_connection)
            {
                using (var update = CreateCommand(updateCommand))
                {
                    try
                    {
                        foreach (KeyValuePair<string, object> arg in args)
                            update.Parameters.Add(new OleDbParameter(arg.Key, arg.Value));

                        OpenConnection();
                        if (update.ExecuteNonQuery() != 0)
                            result = true;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }
            return result;
        }

        public bool Delete(string deleteCommand, IDictionary<string, object> args)
        {
            bool result = false;
            lock (_connection)
            {
                using (var delete = CreateCommand(deleteCommand))
                {
                    try
                    {
                        foreach (KeyValuePair<string, object> arg in args)
                            delete.Parameters.Add(new OleDbParameter(arg.Key, arg.Value));

                        OpenConnection();
                        if (delete.ExecuteNonQuery() != 0)
                            result = true;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike Select, the returned DataTable keeps the columns' database types instead of
        /// turning every value into a string.
        /// </summary>
        public DataTable ExecuteAdapter(string command)
        {
            DataTable dt = null;
            lock (_connection)
            {
                using (var cmd = CreateCommand(command))
                {
                    OpenConnection();
                    try
                    {
                        dt = new DataTable();
                        using (var adapter = new OleDbDataAdapter(cmd))
                        {
                            // Fill finds the connection already open and leaves it open, so the
                            // finally block below does the closing.
                            adapter.Fill(dt);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        CloseConnection();
                    }
                }
            }
            return dt;
        }

        #region Utility

        private void OpenConnection()
        {
            // Checking the state first turns a second open on an already open connection into a
            // no-op instead of an error.
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        private void CloseConnection()
        {
            // Likewise, closing an already closed connection is skipped, so the finally blocks can
            // always call this.
            if (_connection.State != ConnectionState.Closed)
            {
                _connection.Close();
            }
        }

        /// <summary>
        /// Returns null only when reader is null; a query with no rows gives an empty list. Each
        /// value goes through ToString, so a database NULL becomes an empty string, and numbers and
        /// dates take the current culture's text form.
        /// </summary>
        private IList<IDictionary<string, string>> ReadResult(OleDbDataReader reader)
        {
            IList<IDictionary<string, string>> result = null;
            if (reader != null)
            {
                result = new List<IDictionary<string, string>>();
                IDictionary<string, string> dictionary = null;
                while (reader.Read())
                {
                    dictionary = new Dictionary<string, string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        // Two columns of the same name (a join's id from both tables) keep the last value.
                        dictionary[reader.GetName(i)] = reader.GetValue(i).ToString();

                    // A row with no columns is skipped, so every returned dictionary has at least
                    // one key.
                    if (dictionary.Count > 0)
                        result.Add(dictionary);

                    dictionary = null;
                }
            }

            return result;
        }

        private OleDbCommand CreateCommand(string command)
        {
            return new OleDbCommand(TranslateTop(command), _connection);
        }

        /// <summary>
        /// "SELECT TOP 1 ..." and "SELECT TOP (1) ..." become "SELECT ... LIMIT 1", the one piece of
        /// the given SQL that MariaDB lacks.
        /// </summary>
        internal static string TranslateTop(string command)
        {
            // Matches only at the very start of the text: optional spaces, SELECT, TOP and a count
            // with or without parentheses, followed by whitespace; TOP inside a subquery or after
            // DISTINCT is left untouched.
            var top = Regex.Match(command, @"^(\s*select\s+)top\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
            // Trace: "SELECT TOP (5) name FROM t ORDER BY name" gives group 1 "SELECT " and group
            // 2 "5", so the result is "SELECT name FROM t ORDER BY name LIMIT 5".
            return top.Success ? top.Groups[1].Value + command.Substring(top.Length) + " LIMIT " + top.Groups[2].Value : command;
        }

        private IList<IDictionary<string, string>> ExecuteCommand(OleDbCommand cmd)
        {
            IList<IDictionary<string, string>> result = null;
            // The reader is read completely into dictionaries before it is closed, so the returned
            // list does not depend on the connection staying open.
            using (var reader = cmd.ExecuteReader())
            {
                result = ReadResult(reader);
                reader.Close();
            }
            return result;
        }

        #endregion
    }
}
