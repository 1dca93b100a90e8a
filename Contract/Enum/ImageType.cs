/*
 * Two image kinds, CHILD and PARENTS, returned by IImage.IdentifyImageType.
 */
namespace Contract.Enum
{
    public enum ImageType
    {
        CHILD,
        PARENTS
    }
}
