/*
 * Contract with a single method that takes a boolean flag to enable or disable something.
 */
namespace Template.METRO
{
    public interface IFtpEnability
    {
        void Enability(bool enable);
    }
}
