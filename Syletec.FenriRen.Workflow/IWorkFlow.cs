/*
 * Contract for recording document actions and querying them: all of them, by an inclusive date
 * range, by document id, or by file path.
 */
using System;
using System.Collections.Generic;

using Syletec.FenriRen.Workflow.Model;

namespace Syletec.FenriRen.Workflow
{
    public interface IWorkFlow
    {
        void Add(WorkFlowActionType action, string id, string file);
        IEnumerable<WorkFlowModel> All();
        IEnumerable<WorkFlowModel> ByDate(DateTime startDate, DateTime endDate);
        IEnumerable<WorkFlowModel> ByDocumentId(string id);
        IEnumerable<WorkFlowModel> ByFile(string file);
    }
}
