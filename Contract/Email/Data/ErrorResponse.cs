using System;

namespace Contract.Email.Data
{
    /// <summary>
    /// Why an e-mail was not sent.
    /// </summary>
    public struct ErrorResponse
    {
        public string Message { get; set; }

        public Exception Exception { get; set; }
    }
}
