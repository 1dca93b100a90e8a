/*
 * Outcome callbacks inherited by the email, edit, preference, scan and search views.
 */
using System;
namespace Contract.MVPInterface.View
{
    public interface IResult
    {
        void Success();
        void Failed(Exception ex);
    }
}
