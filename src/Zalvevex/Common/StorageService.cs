/*
 * PlayerPrefs-backed IStorageService. Bools map onto ints 1 and 0, and longs round-trip through
 * decimal strings because PlayerPrefs has no long type.
 */
using UnityEngine;

namespace Zalvevex.Common
{
    /// <summary>
    /// Keeps values in PlayerPrefs and saves after each change; longs are stored as strings.
    /// </summary>
    public class StorageService : IStorageService
    {
        /// <summary>
        /// Any nonzero stored int reads as true; the default is passed in as 1 or 0.
        /// </summary>
        public bool GetBool(string key, bool defaultValue = false) => PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;

        public void SetBool(string key, bool value) => SetInt(key, value ? 1 : 0);

        public int GetInt(string key, int defaultValue = 0) => PlayerPrefs.GetInt(key, defaultValue);

        public void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        public long GetLong(string key, long defaultValue = 0)
        {
            // An absent key yields an empty string, which fails TryParse and returns defaultValue,
            // as does any non-numeric text.
            return long.TryParse(PlayerPrefs.GetString(key, ""), out var value) ? value : defaultValue;
        }

        public void SetLong(string key, long value)
        {
            PlayerPrefs.SetString(key, value.ToString());
            PlayerPrefs.Save();
        }
    }
}
