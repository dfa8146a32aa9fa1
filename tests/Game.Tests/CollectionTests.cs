/*
 * Tests for the collection helpers: an ordered dictionary, an object pool, an index map, weighted
 * and range lookups, a bit field, grid cell tracing, a word mask filter and a static event hub.
 * Each test builds one object, drives it with fixed inputs and checks results worked out from
 * those inputs.
 */
using System;
using System.Collections.Generic;
using Libra;
using Libra.Collections;
using Libra.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>L4: collections, Bit, Grid, DirtyWordsFilter, LocalEvent.</summary>
public class CollectionTests : EngineTest
{
    [Fact]
    public void ListDictionaryKeepsInsertionOrder()
    {
        ListDictionary<string, int> d = new ListDictionary<string, int>();
        d.Add("b", 2); d.Add("a", 1); d["b"] = 3;
        // The indexer setter only updates keys that already exist, so assigning the absent "c"
        // throws instead of adding it.
        Assert.Throws<KeyNotFoundException>(() => d["c"] = 1);
        Assert.Equal(2, d.Count);
        Assert.Equal(new[] { "b", "a" }, d.Keys);
        Assert.Equal(new[] { 3, 1 }, d.Values);
        Assert.True(d.ContainsKey("a"));
    }

    [Fact]
    public void PoolHandsOutAndTakesBack()
    {
        int made = 0;
        // Capacity is 2, so a third Construct returns null, while ConstructForced still builds an
        // object, bringing the factory count to 3.
        Pool<object> pool = new Pool<object>(2, () => { made++; return new object(); });
        object a = pool.Construct(), b = pool.Construct();
        Assert.Null(pool.Construct());
        Assert.NotNull(pool.ConstructForced());
        Assert.Equal(3, made);
        pool.Collect(a);
        // Collecting the same object twice still leaves one free entry, so duplicates are not
        // stored twice.
        pool.Collect(a);
        Assert.Equal(1, pool.freeCount);
        Assert.Same(a, pool.Construct());
        pool.CollectAll();
        Assert.Equal(0, pool.usedCount);
    }

    [Fact]
    public void IndexMapsSetAndRemove()
    {
        ListIndexMap<string> map = new ListIndexMap<string>();
        // Setting index 3 again replaces "c" with "C" rather than adding an entry, so the count
        // stays 2.
        map.SetValue(3, "c"); map.SetValue(1, "a"); map.SetValue(3, "C");
        Assert.Equal(2, map.Count);
        Assert.Equal("C", map[3]);
        map.RemoveValue(3);
        Assert.False(map.HasValue(3));
        Assert.Equal(new[] { "a" }, map.Values);
    }

    [Fact]
    public void WeightRandomAndRegionMapPickByRange()
    {
        // Weights 1 and 3 total 4: value 0 falls on index 0, 3 on index 1, and 4 lies past the
        // total so -1 comes back.
        WeightRandom wr = WeightRandom.Random(1, 3);
        Assert.Equal(0, wr.GetIndex(0));
        Assert.Equal(1, wr.GetIndex(3));
        Assert.Equal(-1, wr.GetIndex(4));
        for (int i = 0; i < 50; i++) Assert.InRange(wr.GetIndex(), 0, 1);

        RegionMap rm = new RegionMap();
        rm.AddRegion(10, 0, "low");
        rm.AddRegion(20, 30, "high");
        Assert.Equal("low", rm.GetObject(5));
        Assert.Equal("high", rm.GetObject(30));
        // 15 lies in neither region, so the lookup gives null.
        Assert.Null(rm.GetObject(15));
    }

    [Fact]
    public void BitReadsAndWritesLittleEndianBits()
    {
        // 0x0201 sets bits 0 and 9; then setting bit 8 and clearing bit 0 leaves 0x0300, written
        // low byte first as four bytes.
        Bit bit = new Bit(0x0201);
        Assert.True(bit[0]);
        Assert.True(bit[9]);
        Assert.False(bit[8]);
        bit[8] = true;
        bit[0] = false;
        Assert.Equal(new byte[] { 0, 3, 0, 0 }, bit.ByteArray());
    }

    [Fact]
    public void GridListsTheCellsALineAndACircleCover()
    {
        Grid grid = new Grid(100, false);
        // With 100-unit cells, a line from x 50 to 250 on row 0 crosses cells 0, 1 and 2 only.
        List<Vector2> line = grid.Pass(50, 50, 250, 50);
        Assert.Contains(new Vector2(0, 0), line);
        Assert.Contains(new Vector2(1, 0), line);
        Assert.Contains(new Vector2(2, 0), line);
        Assert.DoesNotContain(new Vector2(3, 0), line);
        List<Vector2> circle = Grid.CheckCircle(100, false, 150, 150, 100);
        Assert.Contains(new Vector2(1, 1), circle);
        Assert.DoesNotContain(new Vector2(4, 4), circle);
    }

    [Fact]
    public void DirtyWordsFilterMasksEveryListedWord()
    {
        DirtyWordsFilter f = new DirtyWordsFilter();
        f.AddWord("bad");
        f.AddWord("坏蛋");
        f.SourceText = "a bad 坏蛋 badge";
        // Words are matched inside longer words too, so "badge" is partly masked, and each
        // character, Chinese ones included, becomes one mask character.
        Assert.Equal("a *** ** ***ge", f.Filter('*'));
    }

    class Hit : IEvent { public int n; }

    [Fact]
    public void LocalEventReachesListenersUntilCancelled()
    {
        int got = 0;
        Action<IEvent> cb = e => got += ((Hit)e).n;
        LocalEvent.RegisterListener(77, cb);
        LocalEvent.Broadcast(77, new Hit { n = 2 });
        // Id 78 has no listener, and after cancelling, the second broadcast on 77 is not counted,
        // so the total stays 2.
        LocalEvent.Broadcast(78, new Hit { n = 5 });
        LocalEvent.CancelListener(77, cb);
        LocalEvent.Broadcast(77, new Hit { n = 2 });
        Assert.Equal(2, got);
    }
}
