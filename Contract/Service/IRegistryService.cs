/*
 * Key-value registry contract: values are typed object, so Retrieve results need casting, and each
 * change reports success as bool.
 */
namespace Contract.Service
{
    public interface IRegistryService
    {
        void Initialize();

        bool Create();

        bool Remove(string key);

        bool Insert(string key, object value);

        bool Update(string key, object value);

        bool HasValue(string key);

        object Retrieve(string key);
    }
}
