/*
 * Email view contract: IResult outcome callbacks plus loading a string array of fonts.
 */
using Contract.MVPInterface.View;

namespace Contract.Email.View
{
    public interface IEmailView : IResult
    {
        void LoadFonts(string[] datasource);
    }
}
