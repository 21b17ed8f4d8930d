using System;
using System.Threading;
using Com.Btwiz.Library;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Binding_BTWiz.Tests
{
	public class UtilsTests
	{
		[Fact]
		public void MajorToStringNamesTheClassesJavaComputes ()
		{
			Assert.Equal ("PHONE", Utils.MajorToString (0x0200));
			Assert.Equal ("COMPUTER", Utils.MajorToString (0x0100));
			Assert.Equal ("UNKNOWN", Utils.MajorToString (0x7777));
		}
	}
}
