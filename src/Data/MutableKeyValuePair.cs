/*
 * Holds a key and a value as a class with settable properties, so everyone holding the same
 * instance sees changes.
 */
namespace ZenveTo.Utilities.Core.Data
{
    public class MutableKeyValuePair<K, V>
    {
        public K Key { get; set; }
        public V Value { get; set; }

        public MutableKeyValuePair() { }

        public MutableKeyValuePair(K key, V value)
        {
            Key = key;
            Value = value;
        }
    }
}
