using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The tests build Windows Forms controls, which Mono's WinForms doesn't take from parallel threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
// The program that MainWindowTests starts arms its tamper check for the whole process (the
// stand-in licensing library is unsigned), which then refuses the screens' readiness reads.
[assembly: TestCollectionOrderer("WelmeBex.Tests.ProgramLast", "WelmeBex.Tests")]

namespace WelmeBex.Tests
{
    public sealed class ProgramLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(collection => collection.DisplayName == ServerStandInsTests.Servers);
        }
    }
}
