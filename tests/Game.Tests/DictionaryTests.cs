/*
 * Checks that the two-way dictionary keeps its key-to-value and value-to-key lookups in step
 * through adding, overwriting and removing. It also checks that the pair-key dictionaries store
 * values under two keys together, look them up by both and copy entries with AddAll.
 */
using com.bribevex.Common;
using Xunit;

namespace Game.Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void TwoWayDictionaryKeepsBothDirectionsInStep()
        {
            var dict = new TwoWayDictionary<int, string>();
            dict.Add(1, "one");
            dict[2] = "two";
            // Overwriting key 1 replaces "one", so the reverse lookup must find "uno" and no
            // longer find "one".
            dict[1] = "uno";

            Assert.Equal("uno", dict[1]);
            Assert.True(dict.TryGetKey("uno", out int key));
            Assert.Equal(1, key);
            Assert.False(dict.ContainsValue("one"));

            // Removing by value also removes its key, just as Remove by key drops the value.
            Assert.True(dict.RemoveValue("two"));
            Assert.False(dict.ContainsKey(2));
            Assert.True(dict.Remove(1));
            Assert.False(dict.ContainsValue("uno"));
            Assert.Equal(0, dict.Count);
        }

        [Fact]
        public void PairKeyDictionariesFindValuesByBothKeys()
        {
            var dict = new PairKeyDictionary<int, string, float>();
            dict.Add(1, "a", 1.5f);
            dict[2, "b"] = 2.5f;
            var ordered = new OrderredPairKeyDictionary<int, string, float>();
            ordered[3, "c"] = 3.5f;
            // AddAll copies dict's two entries, so ordered holds three until (3, "c") is removed
            // and two remain.
            ordered.AddAll(dict);

            Assert.Equal(2.5f, dict[2, "b"]);
            Assert.True(ordered.TryGetValue(1, "a", out float value));
            Assert.Equal(1.5f, value);
            // A lookup only succeeds when both keys match the pair they were stored under.
            Assert.False(ordered.TryGetValue(1, "b", out _));
            Assert.True(ordered.Remove(3, "c"));
            Assert.Equal(2, ordered.Count);
        }
    }
}
