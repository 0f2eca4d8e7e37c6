// Stand-in for the maker's Zalviria.Win.Core library: an in-memory cache keyed by property.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Zalviria.Win.Core.Caching
{
    [Serializable]
    public abstract class CacheBase
    {
        [NonSerialized]
        private Dictionary<string, object> items = new Dictionary<string, object>();
        private string name;

        protected CacheBase(string name)
        {
            this.name = name;
        }

        private Dictionary<string, object> Items
        {
            get { return items ?? (items = new Dictionary<string, object>()); }
        }

        protected string BuildKey<T>(Expression<Func<T>> property)
        {
            var member = property.Body as MemberExpression;
            return name + "." + (member != null ? member.Member.Name : property.Body.ToString());
        }

        protected bool Contains(string key)
        {
            lock (Items) return Items.ContainsKey(key);
        }

        protected void AddItem<T>(string key, T value)
        {
            lock (Items) Items[key] = value;
        }

        protected T GetItem<T>(string key)
        {
            lock (Items) return Items.TryGetValue(key, out object value) ? (T)value : default(T);
        }
    }
}
