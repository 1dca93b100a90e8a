/*
 * Contract for an email view model. Message fields and server settings are write-only setters, so
 * the view pushes values in and reads nothing back. Attachments are added or removed one path at a
 * time, and SendEmail reports its result as an ErrorResponse?.
 */
using Contract.Email.Data;

namespace Contract.Email.ViewModel
{
    public interface IEmailViewModel 
    {
        ErrorResponse? SendEmail();

        string From { set; }
        string To { set; }
        string Cc { set; }
        string BCc { set; }
        string Subject { set; }
        string Body { set; }
        int Port { set; }
        string Server { set; }
        string Password { set; }        
        bool EnableSSL { set; }
        void AddAttachment(string item);
        void RemoveAttachment(string item);
        void LoadFontFamilies();        
        string GetFilters();
    }
}
