/*
 * Lets an image report whether it is a CHILD or PARENTS image.
 */
namespace Contract
{
    public interface IImage 
    {
        Enum.ImageType IdentifyImageType();
    }
}
