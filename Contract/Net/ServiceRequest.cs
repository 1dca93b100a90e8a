/*
 * Sends a UTF-8 body by HTTP POST and returns the response either as text or as an object
 * deserialized from XML into a type the caller chooses. The string-returning overloads pass the
 * work to the base class's PostRequest. The generic overload repeats the same write-then-read
 * steps itself and then adds the XML step.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Contract.Net
{
    public sealed class ServiceRequest : ServiceRequestBase, IServiceRequest
    {
        public string Post(Uri url, string postData, string contentType)
        {
            return PostRequest(url, postData, contentType);
        }

        /// <summary>
        /// The string must be an absolute URL, because new Uri throws for anything else.
        /// </summary>
        public string Post(string url, string postData, string contentType)
        {
            return PostRequest(new Uri(url), postData, contentType);
        }

        public TEntity Post<TEntity>(Uri url, string postData, string contentType) where TEntity : class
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
                var xml = reader.ReadToEnd();
                var deserializer = new XmlSerializer(typeof(TEntity));
                // Because DTDs are prohibited and there is no resolver, a response that carries a
                // DTD fails with an XmlException and no external resource is fetched.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var xmlReader = XmlReader.Create(new StringReader(xml), settings))
                {
                    return deserializer.Deserialize(xmlReader) as TEntity;
                }
            }
        }
    }
}
