/*
 * Typed key-value storage for bools, ints and longs; each getter takes a default value for keys
 * that are not found.
 */
namespace Zalvevex.Common
{
    public interface IStorageService
    {
        bool GetBool(string key, bool defaultValue = false);
        void SetBool(string key, bool value);
        int GetInt(string key, int defaultValue = 0);
        void SetInt(string key, int value);
        long GetLong(string key, long defaultValue = 0);
        void SetLong(string key, long value);
    }
}
