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
            Types.Instance.Initialize("*.p qr,*.pqr");
            Types.Instance.Remove("*.pqr");
            Assert.DoesNotContain("*.pqr", Types.Instance.Collect());
            Assert.Equal(2, reported.Count);
        }

        [Fact]
        public void DocumentFilterInitializeReplacesSilentlyAndRemoveAlwaysReports()
        {
            int changes = 0;
            DocumentFilter.Instance.CollectionChanged += (s, e) => changes++;
            DocumentFilter.Instance.Initialize("Invoice,Letter");
            DocumentFilter.Instance.Initialize("");
            Assert.Equal(new[] { "Invoice", "Letter" }, DocumentFilter.Instance.Collect());
            DocumentFilter.Instance.Add("Invoice");
            DocumentFilter.Instance.Remove("Unknown");
            Assert.Equal(1, changes);
            DocumentFilter.Instance.Remove("Invoice");
            DocumentFilter.Instance.Remove("Letter");
        }

        [Fact]
        public void CategoriesAndTagsAddOnlyNewEntriesAndReportOnce()
        {
            var categories = new List<string>();
            Categories.Instance.CollectionChanged += (s, e) => categories.Add(e.Categories);
            Categories.Instance.Initialize("Bills");
            Categories.Instance.AddRange(new[] { "Bills", "Mail", "Mail" });
            Assert.Equal(new[] { "Bills,Mail" }, categories);
            Assert.Equal(new[] { "Bills", "Mail" }, Categories.Instance.CollectList());

            var tags = new List<string>();
            Tags.Instance.CollectionChanged += (s, e) => tags.Add(e.Tags);
            Tags.Instance.Initialize("red");
            Tags.Instance.AddRange(new[] { "red" });
            Tags.Instance.Add("blue");
            Tags.Instance.Remove("red");
            Assert.Equal(new[] { "red,blue", "blue" }, tags);
        }
    }
}
