using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace Contract.FTP.Model
{
    /// <summary>
    /// FTP client over FtpWebRequest. Paths are relative to the server root and folders end in
    /// "/"; every request remembers its folder as CurrentDirectory.
    /// </summary>
    public class FtpConnectivity : INotifyPropertyChanged
    {
        private readonly string _url;
        private readonly NetworkCredential _credential;
        private string _currentDirectory = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public FtpConnectivity(string url, string port, string username, string password)
        {
            var host = url.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase) ? url.Substring(6) : url;
            _url = string.IsNullOrEmpty(port)
                ? string.Format("ftp://{0}/", host.TrimEnd('/'))
                : string.Format("ftp://{0}:{1}/", host.TrimEnd('/'), port);
            _credential = new NetworkCredential(username, password);
        }

        public string CurrentDirectory
        {
            get { return _currentDirectory; }
            private set
            {
                // Raised only on a change: the name check lists the same folder from a worker thread.
                if (_currentDirectory == (value ?? string.Empty)) return;
                _currentDirectory = value ?? string.Empty;
                var handler = PropertyChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("CurrentDirectory"));
            }
        }

        public bool TryConnect()
        {
            Exception exception;
            Request(string.Empty, WebRequestMethods.Ftp.ListDirectory, out exception);
            return exception == null;
        }

        /// <summary>
        /// Sends a command (NLST, MKD, RMD, ...) for a remote path and returns the server's text
        /// reply, or an empty string with the failure in ex.
        /// </summary>
        public string Request(string path, string method, out Exception ex)
        {
            ex = null;
            try
            {
                var request = CreateRequest(path, method);
                using (var response = (FtpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    var result = reader.ReadToEnd();
                    CurrentDirectory = path;
                    return result;
                }
            }
            catch (Exception e)
            {
                ex = e;
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a local file (STOR) as name into the remote folder directory.
        /// </summary>
        public string Request(string file, string name, string directory, string method, out Exception ex)
        {
            ex = null;
            try
            {
                var request = CreateRequest(directory + name, method);
                using (var stream = request.GetRequestStream())
                using (var source = File.OpenRead(file))
                {
                    source.CopyTo(stream);
                }
                using (var response = (FtpWebResponse)request.GetResponse())
                {
                    CurrentDirectory = directory;
                    return response.StatusDescription;
                }
            }
            catch (Exception e)
            {
                ex = e;
                return string.Empty;
            }
        }

        private FtpWebRequest CreateRequest(string path, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(new Uri(_url + (path ?? string.Empty)));
            request.Method = method;
            request.Credentials = _credential;
            request.UsePassive = true;
            request.KeepAlive = false;
            return request;
        }
    }
}
