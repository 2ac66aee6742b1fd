// TEMPORARY (helper 40): shuffles class and test order by H40SEED to find order dependencies. Will be deleted.
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestCollectionOrderer("IxbeVik.Tests.H40Orderer", "IxbeVik.Tests")]
[assembly: TestCaseOrderer("IxbeVik.Tests.H40Orderer", "IxbeVik.Tests")]

namespace IxbeVik.Tests
{
    public class H40Orderer : ITestCollectionOrderer, ITestCaseOrderer
    {
        static readonly string Seed = System.Environment.GetEnvironmentVariable("H40SEED");
        static IEnumerable<T> Shuffle<T>(IEnumerable<T> items, Func<T, string> key)
        {
            var list = items.OrderBy(key, StringComparer.Ordinal).ToList();
            if (Seed == null) return list;
            return list.OrderBy(i => (key(i) + Seed).GetHashCode() ^ int.Parse(Seed) * 7919).ToList();
        }
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> c) { return Shuffle(c, x => x.DisplayName); }
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> c) where TTestCase : ITestCase { return Shuffle(c, x => x.DisplayName); }
    }
}
