using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Mail;
using Contract.Collection;
using Contract.Email.Data;
using Contract.Email.View;
using Contract.Email.ViewModel;

namespace Behavior.ViewModel
{
    /// <summary>
    /// View model of the e-mail screen: sends the message and its attachments over SMTP.
    /// </summary>
    public class EmailViewModel : IEmailViewModel
    {
        /// <summary>
        /// Values are kept across sends, so any field not set again keeps its earlier value.
        /// </summary>
        private readonly IEmailView _view;
        private readonly IList<string> _attachments = new List<string>();
        private string _from;
        private string _to;
        private string _cc;
        private string _bcc;
        private string _subject;
        private string _body;
        private int _port;
        private string _server;
        private string _password;
        private bool _enableSsl;

        public EmailViewModel(IEmailView view)
        {
            _view = view;
        }

        public string From { set { _from = value; } }
        public string To { set { _to = value; } }
        public string Cc { set { _cc = value; } }
        public string BCc { set { _bcc = value; } }
        public string Subject { set { _subject = value; } }
        public string Body { set { _body = value; } }
        public int Port { set { _port = value; } }
        public string Server { set { _server = value; } }
        public string Password { set { _password = value; } }
        public bool EnableSSL { set { _enableSsl = value; } }

        /// <summary>
        /// Null when the message was sent; the view hears the outcome as Success or Failed.
        /// </summary>
        public ErrorResponse? SendEmail()
        {
            try
            {
                // The MailMessage constructor throws on a missing or malformed From or To address,
                // and that failure is reported through the catch below like a failed send.
                using (var message = new MailMessage(_from, _to, _subject, _body))
                using (var client = new SmtpClient(_server, _port) { EnableSsl = _enableSsl })
                {
                    // A comma-separated string adds several recipients at once.
                    if (!string.IsNullOrEmpty(_cc)) message.CC.Add(_cc);
                    if (!string.IsNullOrEmpty(_bcc)) message.Bcc.Add(_bcc);
                    // Each attachment opens its file at this point, so a missing path fails before
                    // anything is sent.
                    foreach (var file in _attachments) message.Attachments.Add(new Attachment(file));
                    // A server without a password takes the message without signing in.
                    if (!string.IsNullOrEmpty(_password)) client.Credentials = new NetworkCredential(_from, _password);
                    client.Send(message);
                }
                // Reached only after Send returned and the message and client were disposed.
                _view.Success();
                return null;
            }
            catch (Exception ex)
            {
                _view.Failed(ex);
                return new ErrorResponse { Message = ex.Message, Exception = ex };
            }
        }

        public void AddAttachment(string item)
        {
            _attachments.Add(item);
        }

        public void RemoveAttachment(string item)
        {
            _attachments.Remove(item);
        }

        public void LoadFontFamilies()
        {
            _view.LoadFonts(FontFamily.Families.Select(f => f.Name).ToArray());
        }

        public string GetFilters()
        {
            var types = Types.Instance.Collect();
            // For types "*.pdf" and "*.jpg" this builds "Documents or Images|*.pdf;*.jpg;", and
            // the trim below drops the last ';'. With no types the result is "Documents or
            // Images|".
            var filters = types.Aggregate("Documents or Images|", (current, t) => current + string.Format("{0};", t));

            return filters.TrimEnd(';');
        }
    }
}
