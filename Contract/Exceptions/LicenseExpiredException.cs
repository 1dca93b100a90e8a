using System;

namespace Contract.Exceptions
{
    /// <summary>
    /// Raised when the stored licence period has ended.
    /// </summary>
    public class LicenseExpiredException : Exception
    {
        public LicenseExpiredException() { }

        public LicenseExpiredException(string message) : base(message) { }
    }
}
