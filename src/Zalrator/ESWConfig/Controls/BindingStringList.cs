/*
 * Stores an ordered, string-keyed collection as two parallel lists: a list of keys and a
 * BindingList of values. The two lists are kept aligned, so index i in one belongs to index i in
 * the other. The collection works both as a list of key/value pairs and as a dictionary. Every key
 * lookup is a linear IndexOf scan over the keys, so the first match wins. Data binding through
 * GetList exposes only the values, and the keys stay beside them at the same positions.
 * Enumeration copies the pairs into a separate enumerator when it starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zalrator.ESWConfig.Controls
{
    public class BindingStringList<T> : IList<KeyValuePair<string, T>>, IDictionary<string, T>, IListSource where T : class
    {
        /// <summary>
        /// Values that bound controls see; the number of values must stay equal to keys.Count,
        /// which Count reports.
        /// </summary>
        private BindingList<T> bindingValues;
        private List<string> keys;

        public BindingList<T> BindingValues
        {
            get
            {
                return bindingValues;
            }
        }

        public BindingStringList()
        {
            this.bindingValues = new BindingList<T>();
            this.keys = new List<string>();
        }

        /// <summary>
        /// Adds each pair through Add(pair), so the first duplicate key throws after earlier pairs
        /// from the collection were already added.
        /// </summary>
        public void AddRange(BindingStringList<T> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }
            foreach (var item in collection)
            {
                Add(item);
            }
        }

        public int IndexOf(KeyValuePair<string, T> item)
        {
            // Pair lookups compare the value stored at the key's index, so a value stored under
            // two keys matches under each of them.
            int i1 = keys.IndexOf(item.Key);
            // i2 is -1 when the key is missing or the stored value differs, and otherwise equals
            // i1; static Equals treats two nulls as equal. With keys [a, b] and values [x, y], (b,
            // y) gives 1 and (b, x) gives -1.
            int i2 = (i1 < 0 || !Equals(bindingValues[i1], item.Value)) ? -1 : i1;
            if (i1 < 0)
                return -1;
            if (i1 != i2)
                return -1;
            return i1;
        }

        public void Insert(int index, KeyValuePair<string, T> item)
        {
            // Keys and values are inserted at the same index so the two lists stay aligned.
            keys.Insert(index, item.Key);
            bindingValues.Insert(index, item.Value);
        }

        public void RemoveAt(int index)
        {
            keys.RemoveAt(index);
            bindingValues.RemoveAt(index);
        }

        public KeyValuePair<string, T> this[int index]
        {
            get
            {
                // Each positional read builds a fresh pair from the two lists.
                return new KeyValuePair<string, T>(keys[index], bindingValues[index]);
            }
            set
            {
                keys[index] = value.Key;
                bindingValues[index] = value.Value;
            }
        }

        public void Add(KeyValuePair<string, T> item)
        {
            // The duplicate check runs before either list changes, so a rejected pair leaves both
            // lists untouched and aligned.
            if (keys.Contains(item.Key))
            {
                throw new ArgumentException(String.Format("Key {0:s} already exists", item.Key));
            }
            keys.Add(item.Key);
            bindingValues.Add(item.Value);
        }

        public void Clear()
        {
            keys.Clear();
            bindingValues.Clear();
        }

        public bool Contains(KeyValuePair<string, T> item)
        {
            int i1 = keys.IndexOf(item.Key);
            // True only when the key exists and the value at that key's index is equal to the
            // pair's value.
            int i2 = (i1 < 0 || !Equals(bindingValues[i1], item.Value)) ? -1 : i1;
            if (i1 < 0 || i2 < 0)
                return false;
            if (i1 != i2)
                return false;
            return true;
        }

        public void CopyTo(KeyValuePair<string, T>[] array, int arrayIndex)
        {
            // Writes Count pairs starting at arrayIndex; an array that is too short throws midway,
            // leaving the earlier slots already written.
            for (int i = 0; i < keys.Count; i++)
            {
                array[i + arrayIndex] = new KeyValuePair<string, T>(keys[i], bindingValues[i]);
            }
        }

        public int Count
        {
            get
            {
                return keys.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool Remove(KeyValuePair<string, T> item)
        {
            int i1 = keys.IndexOf(item.Key);
            int i2 = (i1 < 0 || !Equals(bindingValues[i1], item.Value)) ? -1 : i1;
            if (i1 < 0 || i2 < 0)
                return false;
            if (i1 != i2)
                return false;
            // Both lists lose the entry at the same index, since i1 and i2 are equal here.
            keys.RemoveAt(i1);
            bindingValues.RemoveAt(i2);
            return true;
        }

        public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
        {
            // The enumerator copies the pairs now, so later changes to this collection do not show
            // in an enumeration already in progress.
            return new BindingStringListEnumerator<T>(keys, (IList<T>)bindingValues);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(string key, T value)
        {
            if (ContainsKey(key))
            {
                throw new ArgumentException(String.Format("Item with key {0:s} already exists", key));
            }
            this.keys.Add(key);
            // Values returns bindingValues, so this appends the value in step with its key.
            this.Values.Add(value);
        }

        public bool ContainsKey(string key)
        {
            return keys.Contains(key);
        }

        public ICollection<string> Keys
        {
            get
            {
                // Returns the live key list, not a copy.
                return keys;
            }
        }


        public void ReplaceKey(int index, string key)
        {
            // The duplicate test runs before the range test, so passing a key's own current name
            // also throws. Only the key changes; the value stays at its index.
            if (ContainsKey(key))
            {
                throw new ArgumentException(String.Format("Key {0:s} already exists", key));
            }
            if (index >= keys.Count)
            {
                throw new IndexOutOfRangeException(String.Format("Index {0:d} is out of range", index));
            }
            keys[index] = key;
        }

        public bool FindAndReplaceKey(string oldKey, string newKey)
        {
            // Renames only the first match, in place; its value keeps the same index. The result
            // reports whether oldKey was found.
            int i = keys.IndexOf(oldKey);
            if (i > -1)
                keys[i] = newKey;
            return i > -1;
        }

        public bool Remove(string key)
        {
            int i = keys.IndexOf(key);
            if (i < 0)
            {
                return false;
            }
            keys.RemoveAt(i);
            bindingValues.RemoveAt(i);
            return true;
        }

        public bool TryGetValue(string key, out T value)
        {
            // A missing key leaves value as default(T), which is null because T is a class.
            value = default(T);
            int i = keys.IndexOf(key);
            if (i < 0)
            {
                return false;
            }
            else
            {
                value = bindingValues[i];
                return true;
            }
        }


        public ICollection<T> Values
        {
            get
            {
                return bindingValues;
            }
        }

        public T this[string key]
        {
            get
            {
                // An unknown key gives -1, so the value list's indexer throws
                // ArgumentOutOfRangeException rather than KeyNotFoundException.
                int i = keys.IndexOf(key);
                return bindingValues[i];
            }
            set
            {
                int i = keys.IndexOf(key);
                // An unknown key adds the entry, as a dictionary does.
                if (i < 0)
                    Add(key, value);
                else
                    bindingValues[i] = value;
            }
        }

        public bool ContainsListCollection
        {
            get { return true; }
        }

        public IList GetList()
        {
            // Bound controls see only the values; row i corresponds to the key at index i.
            return this.BindingValues;
        }
    }

    public class BindingStringListEnumerator<T> : IEnumerator<KeyValuePair<string, T>>
    {

        public List<KeyValuePair<string, T>> values;
        private int position = -1;

        public BindingStringListEnumerator(IList<string> keys, IList<T> values)
        {
            // Snapshot of the pairs, taken once at construction.
            this.values = new List<KeyValuePair<string, T>>();
            for (int i = 0; i < keys.Count; i++)
            {
                this.values.Add(new KeyValuePair<string, T>(keys[i], values[i]));
            }
        }


        public KeyValuePair<string, T> Current
        {
            get
            {
                try
                {
                    // Before the first MoveNext, or past the end, position lies outside the
                    // snapshot, and the list's exception is turned into InvalidOperationException.
                    return values[position];
                }
                catch (ArgumentOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public void Dispose()
        {
            values.Clear();
        }

        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            position++;
            // Each call past the end keeps increasing position; Reset returns it to -1.
            return (position < values.Count);
        }

        public void Reset()
        {
            position = -1;
        }
    }

}
