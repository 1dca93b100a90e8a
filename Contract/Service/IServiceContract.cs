/*
 * Startup contract: create a service from a Type, load the registry and a database (optionally
 * with a RepositoryType), and expose EnableLog, DatabaseLocation and a bool RunSingleProcess.
 */
using System;
using Contract.Enum;

namespace Contract.Service
{
    public interface IServiceContract
    {
        bool EnableLog { get; set; }

		bool CreateService(Type type);

        void LoadRegistry();

        void LoadDatabase(string filepath);

		void LoadDatabase(string filePath, RepositoryType type);

        bool RunSingleProcess();

        string DatabaseLocation { get; }
    }
}
