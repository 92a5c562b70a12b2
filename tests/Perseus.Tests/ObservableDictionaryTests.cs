/*
 * Checks that ObservableDictionary raises a change event for each add, replace, remove and clear,
 * and none for removing a missing key. FillFrom raises one Reset, copies arrays, and clears first
 * only when asked.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Rendario.Applications.Perseus.Project;
using Xunit;

namespace Perseus.Tests
{
    public class ObservableDictionaryTests
    {
        /// <summary>
        /// The returned list records every event in the order it was raised.
        /// </summary>
        private static List<NotifyCollectionChangedEventArgs> Watch(ObservableDictionary<string, object> dictionary)
        {
            var events = new List<NotifyCollectionChangedEventArgs>();
            dictionary.CollectionChanged += (sender, e) => events.Add(e);
            return events;
        }

        [Fact]
        public void ChangesRaiseTheirEvents()
        {
            var dictionary = new ObservableDictionary<string, object>();
            var events = Watch(dictionary);

            dictionary.Add("a", 1);
            // The indexer raises Add for a new key and Replace for an existing one, with the old
            // and new pairs.
            dictionary["b"] = 2;
            dictionary["a"] = 3;

            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Replace },
                events.ConvertAll(e => e.Action).ToArray());
            Assert.Equal(new KeyValuePair<string, object>("a", 1), events[2].OldItems[0]);
            Assert.Equal(new KeyValuePair<string, object>("a", 3), events[2].NewItems[0]);

            events.Clear();
            // Removing a missing key returns false and raises no event.
            Assert.False(dictionary.Remove("missing"));
            Assert.Empty(events);
            Assert.True(dictionary.Remove("b"));
            Assert.Equal(new KeyValuePair<string, object>("b", 2), Assert.Single(events).OldItems[0]);

            events.Clear();
            // Clear raises a single Remove event that carries the one remaining pair, not a Reset.
            dictionary.Clear();
            Assert.Empty(dictionary);
            Assert.Equal(NotifyCollectionChangedAction.Remove, Assert.Single(events).Action);
            Assert.Single(events[0].OldItems);
        }

        [Fact]
        public void FillFromRaisesOneResetAndClones()
        {
            var dictionary = new ObservableDictionary<string, object> { { "old", 1 } };
            var events = Watch(dictionary);
            var array = new[] { 1, 2 };
            var source = new Dictionary<string, object> { { "array", array }, { "text", "plain" } };

            // With false, "old" is kept and both entries are added, for 3 in all, under one Reset;
            // the array is copied, equal but not the same instance.
            dictionary.FillFrom(source, false);

            Assert.Equal(NotifyCollectionChangedAction.Reset, Assert.Single(events).Action);
            Assert.Equal(3, dictionary.Count);
            Assert.NotSame(array, dictionary["array"]);
            Assert.Equal(array, dictionary["array"]);

            events.Clear();
            // With true, the dictionary is cleared first, so "old" is gone and 2 entries remain,
            // still under one event.
            dictionary.FillFrom(source, true);
            Assert.Single(events);
            Assert.False(dictionary.ContainsKey("old"));
            Assert.Equal(2, dictionary.Count);

            // A normal Add after FillFrom raises its own event again.
            dictionary.Add("after", 0);
            Assert.Equal(2, events.Count);
        }
    }
}
