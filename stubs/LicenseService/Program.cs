// Stand-in for the vendor's licence web service (SyleTecServiceSoap), a sign-in service that is not
// rebuilt: a SOAP 1.1 endpoint on this machine that refuses every key. VerifyLicense answers
// false; GetDatabaseType and GetLicenseExpiration answer with a fault.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LicenseServiceStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:8731/");
            listener.Start();
            while (true)
            {
                var context = listener.GetContext();
                new StreamReader(context.Request.InputStream).ReadToEnd();
                string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
                string body = action.EndsWith("/VerifyLicense")
                    ? "<VerifyLicenseResponse xmlns=\"http://licensing.example/\"><VerifyLicenseResult>false</VerifyLicenseResult></VerifyLicenseResponse>"
                    : "<s:Fault><faultcode>s:Client</faultcode><faultstring>The licence key is not valid.</faultstring></s:Fault>";
                var reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>");
                context.Response.StatusCode = action.EndsWith("/VerifyLicense") ? 200 : 500;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }
    }
}
