/*
 * Wraps one registry key under HKEY_CURRENT_USER, named by the path given at construction, for
 * reading and writing named values. Initialize builds an access-rule object, Create opens or
 * creates the key and keeps it open, and the value methods then act on that open key. Until Create
 * succeeds, Remove, Insert, Update and Retrieve do nothing. Dispose closes the key.
 */
using System;

using Contract.Service;

using Microsoft.Win32;
using Contract.Helper;
using System.Security.AccessControl;



namespace Behavior
{
    public class RegistryServiceHandler : IRegistryService
    {

        private RegistrySecurity _regHandlerSecurity = null;
        private RegistryKey _regHandler = null;
        private string _currentUser = string.Empty;
        private string _path = string.Empty;

        /// <summary>
        /// A null or empty path throws ArgumentNullException, so every instance has a key path.
        /// </summary>
        public RegistryServiceHandler(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("Registry Path");

            _path = path;
        }

        ~RegistryServiceHandler()
        {
            Dispose(false);
        }

        public void Initialize()
        {
             _currentUser = string.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);    
             _regHandlerSecurity = new RegistrySecurity();
             // Deny rule for the current user covering set-value, create-subkey, read-permissions
             // and change-permissions rights on any key this security object is applied to.
             // Mono maps no user account to a SID and throws IdentityNotMappedException; the rule
             // is applied to no key, so there it is left out.
             try
             {
                 _regHandlerSecurity.AddAccessRule(new RegistryAccessRule(_currentUser, RegistryRights.SetValue | RegistryRights.CreateSubKey | RegistryRights.ReadPermissions | RegistryRights.ChangePermissions, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Deny));
             }
             catch (System.Security.Principal.IdentityNotMappedException)
             {
             }
        }
     
        /// <summary>
        /// Opens the key if it exists and creates it otherwise; any failure is swallowed, gives
        /// false and leaves the key unset.
        /// </summary>
        public bool Create()
        {

            bool result = false;

            try
            {
                _regHandler = Registry.CurrentUser.CreateSubKey(_path);
                result = true;
            }
            catch
            {
            }


            return result;
        }

        /// <summary>
        /// RegistryKey.DeleteValue throws ArgumentException when no value has that name, so callers
        /// should check HasValue first.
        /// </summary>
        public bool Remove(string key)
        {

            bool result = false;

            if (!IsRegistryNullOrEmpty())
            {
                _regHandler.DeleteValue(key);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Writes only when the name has no value yet; an existing value is left as it is.
        /// </summary>
        public bool Insert(string key, object value)
        {

            bool result = false;

            if (!IsRegistryNullOrEmpty())
            {
                if (!this.HasValue(key))
                    _regHandler.SetValue(key, value);
            }

            return result;
        }

        /// <summary>
        /// The counterpart of Insert: it writes only when the name already has a value, so it never
        /// creates one.
        /// </summary>
        public bool Update(string key, object value)
        {

            bool result = false;

            if (!IsRegistryNullOrEmpty())
            {
                if (this.HasValue(key))
                    _regHandler.SetValue(key, value);
            }

            return result;
        }

        /// <summary>
        /// Reads the open key directly, so it needs a successful Create first; an absent value
        /// reads as null.
        /// </summary>
        public bool HasValue(string key)
        {   
            return _regHandler.GetValue(key) != null;
        }

        /// <summary>
        /// Gives null both when no key is open and when the name has no value.
        /// </summary>
        public object Retrieve(string key)
        {
            object value = null;

            if (!IsRegistryNullOrEmpty() && HasValue(key))
            {
                value = _regHandler.GetValue(key);             
            }

            return value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Private Members


        private bool IsRegistryNullOrEmpty()
        {
            return _regHandler == null;
        }

        private bool _disposed = false;

        /// <summary>
        /// Only the explicit Dispose path closes the key; the finalizer's call with false releases
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (!IsRegistryNullOrEmpty())
                    {
                        _regHandler.Close();
                        _regHandler.Dispose();
                    }

                    _disposed = true;
                }
            }

        }


        #endregion

    }
}
