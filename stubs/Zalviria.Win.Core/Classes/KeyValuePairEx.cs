// Stand-in for the maker's Zalviria.Win.Core library: a serializable key/value pair.
using System;

namespace Zalviria.Win.Core.Classes
{
    [Serializable]
    public class KeyValuePairEx<TKey, TValue>
    {
        public KeyValuePairEx() { }

        public KeyValuePairEx(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }
}
