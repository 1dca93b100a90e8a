using System;
using System.Collections.Generic;

namespace Behavior
{
    /// <summary>
    /// Process-wide registry of which class serves an interface; Resolve creates it on first use
    /// and returns that one instance from then on.
    /// </summary>
    public class ObjectFactory
    {
        private static ObjectFactory _instance;
        private readonly IDictionary<Type, Type> _registrations = new Dictionary<Type, Type>();
        private readonly IDictionary<Type, object> _instances = new Dictionary<Type, object>();

        private ObjectFactory() { }

        public static ObjectFactory Instance
        {
            get { return _instance ?? (_instance = new ObjectFactory()); }
        }

        public void Register<TInterface, TClass>() where TClass : TInterface, new()
        {
            _registrations[typeof(TInterface)] = typeof(TClass);
            // Registering again drops the cached instance, so the next Resolve creates the newly
            // registered class.
            _instances.Remove(typeof(TInterface));
        }

        public TInterface Resolve<TInterface>()
        {
            object instance;
            if (!_instances.TryGetValue(typeof(TInterface), out instance))
            {
                Type type;
                if (!_registrations.TryGetValue(typeof(TInterface), out type))
                    throw new InvalidOperationException(typeof(TInterface).Name + " is not registered");
                // Created through the public parameterless constructor that the new() constraint
                // on Register requires. An unregistered interface throws above instead.
                instance = Activator.CreateInstance(type);
                _instances[typeof(TInterface)] = instance;
            }
            return (TInterface)instance;
        }
    }
}
