/*
 * Contract with a single method that takes a boolean flag to enable or disable something.
 */
namespace Template.METRO
{
    public interface IEmailEnablity
    {
        void Enability(bool enable);
    }
}
