/*
 * Scanner and import contract with Initialize, Scan and Import, a SCANNER_STATUS State and two
 * scan events; Scan and Import return object, so callers must cast the result.
 */
using System;
using Contract.Enum;

namespace Contract.Service
{
    public interface IDocumentService : IDisposable
    {
        SCANNER_STATUS State { get; }

        void Initialize();

        object Scan();

        object Import(string filepath);

        event EventHandler Scanning;

        event EventHandler ScanCompleted;
    }

   
}
