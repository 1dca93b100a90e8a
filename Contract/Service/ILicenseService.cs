/*
 * License checks: validate overall or a key for a username, and read a database-type map and an
 * expiry date for a key.
 */
using System;
using System.Collections.Generic;

namespace Contract.Service
{
    public interface ILicenseService
    {
        bool Validate();

        bool ValidateUserKey(string licenseKey, string username);

        IDictionary<string, string> GetDatabaseType(string licenseKey);

        DateTime GetExpirationValue(string licenseKey);
    }
}
