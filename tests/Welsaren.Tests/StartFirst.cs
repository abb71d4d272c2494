using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Welsaren.Tests.StartFirst", "Welsaren.Tests")]

namespace Welsaren.Tests
{
    /// <summary>
    /// Runs the "Start" collection before the others, so that the start it tests meets the
    /// fresh database that .ci/run loads, and the "Last" collection after them all (it wipes the data).
    /// </summary>
    public class StartFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName == "Start" ? 0 : c.DisplayName == "Last" ? 2 : 1);
        }
    }
}
