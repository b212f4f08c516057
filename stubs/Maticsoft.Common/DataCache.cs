// Replacement of the Maticsoft.Common helper library: DataCache on System.Runtime.Caching's MemoryCache.
using System;
using System.Runtime.Caching;

namespace Maticsoft.Common
{
    /// <summary>
    /// 缓存相关的操作类
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 获取当前应用程序指定CacheKey的Cache值
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            return MemoryCache.Default.Get(CacheKey);
        }

        /// <summary>
        /// 设置当前应用程序指定CacheKey的Cache值
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            CacheItemPolicy policy = new CacheItemPolicy();
            if (slidingExpiration > TimeSpan.Zero)
                policy.SlidingExpiration = slidingExpiration;
            else
                policy.AbsoluteExpiration = absoluteExpiration;
            MemoryCache.Default.Set(CacheKey, objObject, policy);
        }
    }
}
