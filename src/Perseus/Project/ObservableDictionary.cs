/*
 * Wraps a private Dictionary and raises CollectionChanged after every change made through Add,
 * Remove, Clear and the indexer, so bound views can follow along. Reads pass straight through to
 * the inner dictionary. A nesting counter lets FillFrom silence per-item events during a bulk copy
 * and replace them with a single Reset afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// Provides a dictonary for use with data binding.
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    [Serializable]
    public class ObservableDictionary<TKey, TValue> : System.Collections.Generic.IDictionary<TKey, TValue>
        , System.Collections.Specialized.INotifyCollectionChanged
    {
        private readonly Dictionary<TKey, TValue> myDictionary =
            new Dictionary<TKey, TValue>();

        /// <summary>
        /// Nesting depth of suppression; events go out only at zero, and each SuppressChangedEvent
        /// must be matched by one ResumeChangedEvent.
        /// </summary>
        private int suppressChangedEvent;

        #region IDictionary<TKey,TValue> Members

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return myDictionary.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public void Clear()
        {
            // The entries are copied out before clearing so that the Remove event can report them;
            // the event is raised even when the dictionary was already empty, with an empty item
            // list.
            KeyValuePair<TKey, TValue>[] removedItems = new KeyValuePair<TKey, TValue>[Count];
            ((ICollection<KeyValuePair<TKey, TValue>>)myDictionary).CopyTo(removedItems, 0);
            myDictionary.Clear();
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(
                                        NotifyCollectionChangedAction.Remove, removedItems));
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            // Goes through LINQ's Contains to the inner dictionary's pair check, so both the key
            // and the value must match.
            return myDictionary.Contains(item);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)myDictionary).CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes only when both the key and the value match.
            return ((ICollection<KeyValuePair<TKey, TValue>>)this).Contains(item) && Remove(item.Key);
        }

        public int Count
        {
            get { return myDictionary.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((ICollection<KeyValuePair<TKey, TValue>>)myDictionary).IsReadOnly; }
        }

        #endregion

        public bool ContainsKey(TKey key)
        {
            return myDictionary.ContainsKey(key);
        }

        public void Add(TKey key, TValue value)
        {
            var newItem = new KeyValuePair<TKey, TValue>(key, value);
            // A duplicate or null key makes the inner Add throw before the event, so listeners
            // never see a failed add.
            myDictionary.Add(key, value);
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(
                                        NotifyCollectionChangedAction.Add, newItem));
        }

        public bool Remove(TKey key)
        {
            TValue oldValue;
            // A missing key returns false early and raises no event.
            if (!myDictionary.TryGetValue(key, out oldValue))
                return false;
            KeyValuePair<TKey, TValue> removedItem = new KeyValuePair<TKey, TValue>(key, oldValue);
            var result = myDictionary.Remove(key);
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(
                                        NotifyCollectionChangedAction.Remove, removedItem));
            return result;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return myDictionary.TryGetValue(key, out value);
        }

        public TValue this[TKey key]
        {
            get { return myDictionary[key]; }
            set
            {
                var newItem = new KeyValuePair<TKey, TValue>(key, value);

                NotifyCollectionChangedEventArgs args;
                // The action is chosen before the write: an existing key gives Replace with the
                // old and new pairs, otherwise Add. The event fires after the write, so handlers
                // read the new value.
                if (myDictionary.ContainsKey(key))
                {
                    var oldItem = new KeyValuePair<TKey, TValue>(key, myDictionary[key]);
                    args = new NotifyCollectionChangedEventArgs(
                        NotifyCollectionChangedAction.Replace, newItem, oldItem);
                }
                else
                {
                    args = new NotifyCollectionChangedEventArgs(
                        NotifyCollectionChangedAction.Add, newItem);
                }

                myDictionary[key] = value;

                    OnCollectionChanged(args);
            }
        }

        /// <summary>
        /// Keys and Values are the inner dictionary's live collections; they reflect later changes
        /// but raise no events of their own.
        /// </summary>
        public ICollection<TKey> Keys
        {
            get { return myDictionary.Keys; }
        }

        public ICollection<TValue> Values
        {
            get { return myDictionary.Values; }
        }

        #endregion

        #region INotifyCollectionChanged Members

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Raised only when suppressChangedEvent is zero and at least one handler is attached.
            if (suppressChangedEvent == 0)
                if (CollectionChanged != null)
                    CollectionChanged(this, e);
        }

        #endregion

        private void SuppressChangedEvent()
        {
            ++suppressChangedEvent;
        }

        private void ResumeChangedEvent()
        {
            // Resuming more often than suppressing throws, which keeps the counter from going
            // negative.
            if (suppressChangedEvent <= 0)
                throw new InvalidOperationException();
            --suppressChangedEvent;
        }

        public void FillFrom(IDictionary<TKey, TValue> source, bool clear)
        {
            try
            {
                // The counter rises from 0 to 1, so the Clear and each indexer assignment below
                // raise nothing. Values that implement ICloneable are stored as clones, others as
                // given. The finally block lowers the counter even if a copy fails, but the
                // closing Reset is raised only when the loop has completed.
                SuppressChangedEvent();
                if (clear)
                    Clear();
                foreach (KeyValuePair<TKey, TValue> kvp in source)
                {
                    TValue value = kvp.Value;
                    if (value is ICloneable)
                    {
                        value = (TValue)((ICloneable)value).Clone();
                    }

                    this[kvp.Key] = value;
                }
            }
            finally
            {
                ResumeChangedEvent();
            }
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(
                NotifyCollectionChangedAction.Reset));
        }
    }
}
