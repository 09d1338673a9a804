/*
 * Checks that OrderedDictionaryEnumerator, built over a list enumerator of string and JsonData
 * pairs, yields them in list order through Key, Value, Entry and Current, and starts again from
 * the first pair after Reset.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using Xunit;

public class OrderedDictionaryEnumeratorTests
{
    [Fact]
    public void OrderedDictionaryEnumeratorWalksThePairsInOrder()
    {
        List<KeyValuePair<string, JsonData>> pairs = new List<KeyValuePair<string, JsonData>> {
            new KeyValuePair<string, JsonData>("b", new JsonData(1)),
            new KeyValuePair<string, JsonData>("a", new JsonData("x")),
        };
        IDictionaryEnumerator e = new OrderedDictionaryEnumerator(pairs.GetEnumerator());
        Assert.True(e.MoveNext());
        Assert.Equal("b", e.Key);
        // Assert.Same checks that the very JsonData instances from the list come back, not copies.
        Assert.Same(pairs[0].Value, e.Value);
        Assert.True(e.MoveNext());
        Assert.Equal("a", e.Entry.Key);
        Assert.Same(pairs[1].Value, ((DictionaryEntry)e.Current).Value);
        Assert.False(e.MoveNext());
        e.Reset();
        Assert.True(e.MoveNext());
        Assert.Equal("b", e.Key);
    }
}
