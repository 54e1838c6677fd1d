using System;
using System.Collections.Generic;
using System.Diagnostics;
using Monitor.Common;
using MonitorCommon;
using Xunit;

namespace Tests.Monitor
{
    public class ExpansionTests
    {
        private class Item
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void ObjectsGoToJsonAndBack()
        {
            string json = new Item { Name = "a", Count = 3 }.ToJson();
            Assert.Equal("{\"Name\":\"a\",\"Count\":3}", json);
            Item back = json.ToObject<Item>();
            Assert.Equal("a", back.Name);
            Assert.Equal(3, back.Count);
            Assert.Null("{not json".ToObject<Item>());
        }

        private class Loop
        {
            public Loop Self { get; set; }
        }

        [Fact]
        public void AnObjectThatCannotBeSerializedIsNotTurnedIntoText()
        {
            Loop loop = new Loop();
            loop.Self = loop;
            Assert.ThrowsAny<Exception>(() => loop.ToJson());
        }

        [Fact]
        public void EqualItemIgnoresOrderButCountsDuplicates()
        {
            Assert.True(new List<int> { 1, 2, 2 }.EqualItem(new List<int> { 2, 1, 2 }));
            Assert.False(new List<int> { 1, 1 }.EqualItem(new List<int> { 1, 2 }));
            Assert.False(new List<int> { 1 }.EqualItem(new List<int> { 1, 1 }));
            Assert.False(new List<int>().EqualItem(new List<int>()));
            Assert.False(new List<int> { 1 }.EqualItem(null));
            Assert.True(new List<int> { 1 }.IsListValid());
            Assert.False(new List<int>().IsListValid());
            Assert.False(((List<int>)null).IsListValid());
        }
    }

    public class CommonTests
    {
        private class Entry : CacheItem
        {
            public int Value { get; set; }
        }

        [Fact]
        public void CacheManagerKeepsOneItemPerKey()
        {
            CacheManager<Entry> cache = new CacheManager<Entry>();
            cache.PutItem(new Entry { Key = "a", Value = 1 });
            cache.PutItem(new Entry { Key = "a", Value = 2 });
            cache.PutItem(new Entry { Key = "b", Value = 3 });
            Assert.Equal(2, cache.GetItem("a").Value);
            Assert.Equal(2, cache.GetItems().Count);
            Assert.Null(cache.GetItem("none"));

            cache.DeleteItem(new Entry { Key = "a" });
            Assert.Null(cache.GetItem("a"));
            cache.Clear();
            Assert.Empty(cache.GetItems());
        }

        [Fact]
        public void RuntimeCacheStoresReplacesAndRemoves()
        {
            HttpRuntimeCache<Entry> cache = new HttpRuntimeCache<Entry>();
            string key = Guid.NewGuid().ToString();
            cache.PutItem(new Entry { Key = key, Value = 1 });
            cache.PutItem(new Entry { Key = key, Value = 2 }, 60);
            Assert.Equal(2, cache.GetItem(key).Value);
            Assert.Contains(cache.GetItems(), e => e.Key == key);

            cache.DeleteItem(new Entry { Key = key });
            Assert.Null(cache.GetItem(key));
        }

        [Fact]
        public void RuntimeCachesOfOneTypeListAndClearOnlyTheirOwnItems()
        {
            HttpRuntimeCache<Entry> first = new HttpRuntimeCache<Entry>();
            System.Threading.Thread.Sleep(20);
            HttpRuntimeCache<Entry> second = new HttpRuntimeCache<Entry>();
            string key = Guid.NewGuid().ToString();
            first.PutItem(new Entry { Key = key, Value = 1 });

            Assert.DoesNotContain(second.GetItems(), e => e?.Key == key);
            second.Clear();
            Assert.Equal(1, first.GetItem(key).Value);
            first.Clear();
        }

        [Fact]
        public void RelativeUrisAreJoinedToTheBase()
        {
            Assert.Equal("http://127.0.0.1:8080/api/v1/screens", HttpHelper.CombineUriToString("http://127.0.0.1:8080/api/v1/", "screens"));
            Assert.Equal(new Uri("http://127.0.0.1/other"), HttpHelper.CombineUri("http://127.0.0.1/api/", "/other"));
        }

        [Fact]
        public void RunningProcessIsFoundByName()
        {
            // The test's own process runs on any machine.
            string self = Process.GetCurrentProcess().ProcessName;
            Assert.True(ProcessHelper.IsProcessRuning(self));
            Assert.NotNull(ProcessHelper.GetRunProcessByName(self));
            string none = "none" + Guid.NewGuid().ToString("N");
            Assert.False(ProcessHelper.IsProcessRuning(none));
            Assert.Null(ProcessHelper.GetRunProcessByName(none));
            Assert.False(ProcessHelper.KillProcess(none));
        }
    }
}
