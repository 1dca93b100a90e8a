using System;
using System.Collections.Generic;
using System.Globalization;
using Behavior.SyleTecServiceReference;
using Contract.Exceptions;
using Contract.Service;

namespace Behavior
{
    /// <summary>
    /// Service for maintaining license key status
    /// </summary>
    public class LicenseService : ILicenseService
    {
        #region Fields

        private readonly object _licenseValue;

        #endregion Fields

        #region Ctor

        public LicenseService()
        {
        }

        /// <summary>
        /// Initializes the instance of <see cref="LicenseService"/> class.
        /// </summary>
        /// <param name="licenseValue">A concatinated value of Product Key, Installation Date and Expiration Date</param>
        public LicenseService(object licenseValue)
        {
            _licenseValue = licenseValue;
        }

        #endregion Ctor

        #region Methods

        /// <summary>
        /// Validates the license key from the instantiated object.
        /// </summary>
        /// <returns>waheter the license is valid or not</returns>
        public bool Validate()
        {
            return Validator();
        }

        /// <summary>
        /// Validates the product Key through web service
        /// </summary>
        /// <param name="licenseKey">the license key in product</param>
        /// <param name="username"> a string representing a Windows logon name</param>
        /// <returns>a value indicating thatthe license is valid or not</returns>
        public bool ValidateUserKey(string licenseKey, string username)
        {
            return ValidateToWebService(licenseKey);
        }

        public IDictionary<string, string> GetDatabaseType(string licenseKey)
        {
            IDictionary<string, string> result;

            // Each call opens its own client, which is disposed when the using block ends.
            using (SyleTecServiceSoapClient wc = new SyleTecServiceSoapClient())
            {
                DatabaseTypeModel databaseTypeModel = wc.GetDatabaseType(licenseKey);
                result = new Dictionary<string, string>();
                result["FileName"] = databaseTypeModel.FileName;
                // Invariant culture keeps the number's text the same whatever the thread culture.
                result["RepositoryType"] = databaseTypeModel.RepositoryType.ToString(CultureInfo.InvariantCulture);
            }
            return result;
        }

        public System.DateTime GetExpirationValue(string licenseKey)
        {
            DateTime expirationTime = new DateTime();

            using (SyleTecServiceSoapClient wc = new SyleTecServiceSoapClient())
            {
                expirationTime = wc.GetLicenseExpiration(licenseKey);
            }

            return expirationTime;
        }

        public static bool IsTrial(string licenseKey)
        {
            return false;
        }

        #endregion Methods

        #region Helpers

        internal virtual bool Validator()
        {
            bool result = false;

            
            // After the parameterless constructor the value stays null, so validation returns
            // false.
            if(_licenseValue != null)
            {
                // Expects at least three comma-separated parts: product key, installation date,
                // expiration date. Fewer parts make the index below throw
                // IndexOutOfRangeException.
                var licenseValues = _licenseValue.ToString().Split(',');
                // An expiration part that equals "infinte" exactly (case-sensitive) passes without
                // any date check. Any other value leaves the result to ValidateDate.
                result = (!string.IsNullOrEmpty(licenseValues[2]) && licenseValues[2].Equals("infinte")) ||
                         ValidateDate(licenseValues[1], licenseValues[2]);
            }
   
            return result;
        }

        /// <summary>
        /// Returns true unless the installation part parses as a date and equals the expiration
        /// part ignoring case; that case throws LicenseExpiredException. An unparsable installation
        /// part also returns true.
        /// </summary>
        private bool ValidateDate(string installationDate, string expirationDate)
        {
            DateTime install;
            if (DateTime.TryParse(installationDate, out install))
            {
                if(installationDate.Equals(expirationDate, StringComparison.InvariantCultureIgnoreCase))
                { 
                   throw new LicenseExpiredException("");
                }

            }

            return true;
        }

        private bool ValidateToWebService(string licenseKey)
        {

            // A null or empty key returns false before any client is created.
            return !string.IsNullOrEmpty(licenseKey) && ValidateToWebserviceLicense(licenseKey);
        }

        private bool ValidateToWebserviceLicense(string licenseKey)
        {
            bool result;

               using (SyleTecServiceSoapClient wc = new SyleTecServiceSoapClient())
               {
                   result = wc.VerifyLicense(licenseKey);
               }

            return result;
        }

        #endregion Helpers
    }
}
