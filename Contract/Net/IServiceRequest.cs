/*
 * Posting contract that returns the response as a string, or, for the Uri overload only, as an
 * entity of a reference type.
 */
using System;

namespace Contract.Net
{
    public interface IServiceRequest
    {
        string Post(Uri url, string postdata, string contentType);

        string Post(string url, string postdata, string contentType);

        TEntity Post<TEntity>(Uri url, string postdata, string contentType) where TEntity : class;
    }

    /// <summary>
    /// Members take the implicit values POST = 0 and GET = 1, so reordering them changes any stored
    /// or compared value.
    /// </summary>
    public enum RequestMethod
    {
        POST,
        GET,
    }
}
