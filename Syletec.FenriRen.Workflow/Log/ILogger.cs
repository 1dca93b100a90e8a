/*
 * Storage of XML record elements in a file: append one, find one by id, or read all.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Syletec.FenriRen.Workflow.Log
{
    public interface ILogger
    {
        string SavingPath { get; }

        void Insert(XElement element);

        XElement Get(string id);

        IEnumerable<XElement> Get();
    }
}
