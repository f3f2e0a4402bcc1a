using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Netstar.Tests.CollectionOrder", "Netstar.Tests")]

namespace Netstar.Tests
{
	/// <summary>
	/// The stand-in exchange reads its scheme once per process, from the folder named when the
	/// wrapper first starts. The collections run one at a time (xunit.runner.json), in name order,
	/// so that "Db", whose fixture names that folder, comes before the link tests. "Online" (the
	/// pages logged in to the stand-in) follows "OfflineDb"; its fixture names its own folder and
	/// logs out at the end, before the link tests and "Xml".
	/// </summary>
	public class CollectionOrder : ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
		{
			return collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
		}
	}
}
