// Stand-in for Office's shared type library (Microsoft.Office.Core): the one enum the PowerPoint
// conversion passes.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}
