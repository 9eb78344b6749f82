/*
 * Read-only int wrapper; only an explicit cast gets the stored value back.
 */
namespace Zalvevex.Common
{
    public struct SecureInt
    {
        readonly int _value;

        public SecureInt(int value)
        {
            _value = value;
        }

        public static explicit operator int(SecureInt secureInt) => secureInt._value;
    }
}
