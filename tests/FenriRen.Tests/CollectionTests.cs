using System.Collections.Generic;
using Contract.Collection;
using Xunit;

namespace FenriRen.Tests
{
    public class CollectionTests
    {
        [Fact]
        public void TypesStoresEachTypeOnceWithoutSpacesAndReportsTheWholeList()
        {
            var reported = new List<string>();
            Types.Instance.CollectionChanged += (s, e) => reported.Add(e.Types);
            Types.Instance.Add("*.p df");
            Types.Instance.Add("*.pdf");
            Assert.Contains("*.pdf", Types.Instance.Collect());
            Assert.Single(reported);
            Assert.EndsWith("*.pdf", reported[0]);
        }
    }
}
