/*
 * Document actions that are recorded; they are written to the XML by name, not by number.
 */
namespace Syletec.FenriRen.Workflow
{
    public enum WorkFlowActionType
    {
        Created = 0,
        Updated = 1,
        Deleted = 2, 
        Viewed = 3
    }
}
