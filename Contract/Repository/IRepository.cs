/*
 * Data access over text commands: Select returns each row as a string-to-string map, the write
 * calls report success as bool, and ExecuteAdapter returns a DataTable. It extends IDisposable, so
 * an instance should be disposed, for example in a using block.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Contract.Repository
{
    public interface IRepository : IDisposable
    {
        IList<IDictionary<string, string>> Select(string selectCommand);

        IList<IDictionary<string, string>> Select(string selectCommand, IDictionary<string, object> args);

        IList<IDictionary<string, string>> Select(string selectCommand, string arg);

        /// <summary>
        /// Unlike Update and Delete, Insert takes no argument dictionary, so any values must be
        /// written into the command text.
        /// </summary>
        bool Insert(string insertCommand);

        bool Update(string updateCommand, IDictionary<string, object> args);

        bool Delete(string deleteCommand, IDictionary<string, object> args);

        DataTable ExecuteAdapter(string command);
    }
}
