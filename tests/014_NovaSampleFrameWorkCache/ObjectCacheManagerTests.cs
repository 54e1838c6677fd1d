using System;
using System.IO;
using Nova.SampleFrameWork.Cache;
using Xunit;

namespace Tests.NovaSampleFrameWorkCache
{
    // Tests of one class run one after another, so they can share the one cache instance.
    public class ObjectCacheManagerTests
    {
        private static string NewDb()
        {
            return Path.Combine(Path.GetTempPath(), "cache-" + Guid.NewGuid().ToString("N") + ".db");
        }

        [Fact]
        public void EntriesAreAddedReplacedFoundAndDeleted()
        {
            var cache = ObjectCacheManager.Instance;
            cache.Init(NewDb(), "CacheData");
            try
            {
                Assert.True(cache.AddOrUpdateCache("id1", "<a/>", CacheFormats.Xml));
                Assert.True(cache.AddOrUpdateCache("id1", "{}", CacheFormats.Json));
                Assert.True(cache.FindCache("id1", out string content, out string format));
                Assert.Equal("{}", content);
                Assert.Equal(CacheFormats.Json, format);

                Assert.True(cache.DeleteCache("id1"));
                Assert.False(cache.DeleteCache("id1"));
                Assert.False(cache.FindCache("id1", out content, out format));
                Assert.Equal("", content);
            }
            finally
            {
                cache.Close();
            }
        }

        [Fact]
        public void EntriesStayInTheFileForTheNextStart()
        {
            string db = NewDb();
            var cache = ObjectCacheManager.Instance;
            cache.Init(db, "CacheData");
            cache.AddOrUpdateCache("kept", "<x/>", CacheFormats.Xml);
            cache.Close();

            cache.Init(db, "CacheData");
            try
            {
                Assert.True(cache.FindCache("kept", out string content, out string format));
                Assert.Equal("<x/>", content);
            }
            finally
            {
                cache.Close();
            }
        }
    }
}
