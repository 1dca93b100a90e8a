using System;

namespace Syletec.FenriRen.Workflow.Model
{
    /// <summary>
    /// One record of the history file: when, which document, which file and what was done.
    /// </summary>
    public class WorkFlowModel
    {
        public DateTime Date { get; set; }

        public string Id { get; set; }

        public string FilePath { get; set; }

        public WorkFlowActionType Action { get; set; }
    }
}
