/*
 * Stores and reads text settings under a fixed subkey of the current user's registry hive. Each
 * value is encrypted with CryptorEngine on write and decrypted on read. Both methods swallow every
 * exception, so callers never see errors.
 */
using System;
using Microsoft.Win32;
using Contract.Enum;

namespace Behavior
{
    public class InstallationService
    {
        const string RegistryPath = "Software\\SyleTec Inc";

        public void SetRegistryValue(string key, object value)
        {
            try
            {
                using (var registryKey = Registry.CurrentUser.CreateSubKey(RegistryPath))
                {
                    // A null value writes nothing and leaves any earlier value in place.
                    // Non-string values are stored as their ToString text.
                    if (registryKey != null && value != null)
                    {
                        var encrypted = CryptorEngine.Encrypt(value.ToString());
                        registryKey.SetValue(key, encrypted);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public object GetRegistryValue(string key)
        {
            object value = null;

            try
            {
                using (var registryKey = Registry.CurrentUser.OpenSubKey(RegistryPath, true))
                {
                    if (registryKey != null)
                    {
                        value = registryKey.GetValue(key);

                        // A missing name gives an empty string, and an unopenable subkey gives
                        // null. If decryption throws, the catch leaves value holding the raw
                        // stored text.
                        if (value != null)
                            value = CryptorEngine.Decrypt(value.ToString());
                        else
                            value = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }

            return value;
        }

        public string ConstructConnectionValue(string fileName, string filePath, RepositoryType repositoryType)
        {
            // For example, name "a.db", path "data" and a repository type give "a.db,data,"
            // followed by the enum member's name. Commas inside the parts are not escaped.
            return string.Format("{0},{1},{2}", fileName, filePath, repositoryType.ToString());
        }
    }
}
