/*
 * Four scanner states with no explicit values, so INIT is 0.
 */
namespace Contract.Enum
{
    public enum SCANNER_STATUS
    {
        INIT,
        INUSE,
        READY,
        ERROR,
    }
}
