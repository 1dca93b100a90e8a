/*
 * Shared HTTP POST plumbing. CreateRequest sets up a keep-alive POST whose declared length matches
 * the encoded body. PostRequest writes that body and reads the whole response as a string, and
 * GetResponse returns the reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Contract.Net
{
    public abstract class ServiceRequestBase
    {
        protected virtual string PostRequest(Uri url, string postData, string contentType)
        {
            var encoding = new UTF8Encoding();
            var byteArray = encoding.GetBytes(postData);
            var request = CreateRequest(url, postData, contentType, byteArray);
            using (var stream = request.GetRequestStream())
            {
                stream.Write(byteArray, 0, byteArray.Length);
            }
            using (var response = GetResponse(request))
            {
                var reader = new StreamReader(response.GetResponseStream());
                return reader.ReadToEnd();
            }
        }

        protected HttpWebRequest CreateRequest(Uri url, string postData, string contentType, ICollection<byte> byteArray)
        {
            // WebRequest.Create returns a different request type for schemes other than http and
            // https, so the cast needs an http or https url.
            var request = WebRequest.Create(url) as HttpWebRequest;
            request.KeepAlive = true;
            request.Method = "POST";
            request.ContentType = contentType;
            // ContentLength counts UTF-8 bytes, not characters, and it must equal what is written:
            // "é" is one character but two bytes.
            request.ContentLength = byteArray.Count;
            return request;
        }

        protected HttpWebResponse GetResponse(WebRequest request)
        {
            return request.GetResponse() as HttpWebResponse;
        }
    }
}
