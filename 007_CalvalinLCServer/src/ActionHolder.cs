/*
 * Serves the remote calls of the loop-compensator server. KeepAlive and ShutDown drive the
 * heartbeat and stop flag that Program's main loop waits on, and ShutDown also disposes the
 * caches. Apply runs a MATLAB call through Action on one shared component instance and memoizes
 * the results per cache region. The region comes from the first argument's file name, the key is
 * the call's rendered text, and results are converted to plain .NET values before they are cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using MathWorks.MATLAB.NET.Arrays;

namespace Calvalin.LC.Server
{
    using Cmm.Interface;

    public class ActionHolder : MarshalByRefObject, IActionHolder
    {
        /// <summary>
        /// All calls share this one instance; calls in the same region are serialised by the cache
        /// lock, but calls in different regions are not.
        /// </summary>
        private static readonly LCDesignTool.LCDesignTool LcTool = new LCDesignTool.LCDesignTool();

        private static readonly IDictionary<string, MemoryCache> MemoryCaches =
            new Dictionary<string, MemoryCache>();

        public void KeepAlive()
        {
            if (Program.ShutDown)
            {
                return;
            }
            Program.HeartBeat.Set();
        }

        public void ShutDown()
        {
            foreach (MemoryCache cache in MemoryCaches.Values)
            {
                cache.Dispose();
            }
            // The flag is set before the signal, so the woken main loop sees it and exits.
            Program.ShutDown = true;
            Program.HeartBeat.Set();
        }

        public object[] Apply(string methodName, int numArgsOut, object[] args)
        {
            var action = new Action(methodName, numArgsOut, args);
            var key = action.ToString();
            string region = GetCacheRegion(args);
            MemoryCache cache;
            lock (MemoryCaches)
            {
                if (!MemoryCaches.ContainsKey(region))
                {
                    MemoryCaches[region] = new MemoryCache(region);
                }

                cache = MemoryCaches[region];
            }

            // Unlocked fast path; the check is repeated under the lock so that two callers with
            // the same key compute the result only once.
            if (cache.Contains(key))
            {
                return (object[])cache.Get(key);
            }
            lock (cache)
            {
                if (cache.Contains(key))
                {
                    return (object[])cache.Get(key);
                }
                object[] value = action.Apply(LcTool).Select(ToDotNetDataType).ToArray();
                // The default policy sets no expiration.
                cache.Add(key, value, new CacheItemPolicy());
                return value;
            }
        }

        private static object ToDotNetDataType(object obj)
        {
            switch (obj)
            {
                case int i:
                    return i;
                case double d:
                    return d;
                case string s:
                    return s;
                case MWCharArray array:
                    return array.ToString();
                case MWNumericArray numericArray:
                    // Numeric results come back as flat vectors of their real parts.
                    return !numericArray.IsEmpty ? numericArray.ToVector(MWArrayComponent.Real) : numericArray.ToEmptyVector();
                case MWStructArray structArray:
                    return ToDictionary(structArray);
                default:
                    throw new Exception($"Unsupported type: {obj.GetType()}");
            }
        }

        private static Dictionary<string, object> ToDictionary(MWStructArray mwStruct)
        {
            Dictionary<string, object> dictionary = mwStruct.FieldNames.ToDictionary(fn => fn, fn => ToDotNetDataType(mwStruct.GetField(fn)));
            return dictionary.Any() ? dictionary : new Dictionary<string, object>();
        }

        private static string GetCacheRegion(IReadOnlyList<object> args)
        {
            try
            {
                // A first argument "models/plant.mat" gives region "plant"; no arguments, a
                // non-string first argument or a path that Path rejects all end in "UNKNOWN".
                if (args[0] is string filepath)
                {
                    return Path.GetFileNameWithoutExtension(filepath);
                }
            }
            catch
            {
                // ignore
            }
            return "UNKNOWN";
        }
    }
}
