/*
 * Checks answers that Utils and PermissionValidator get from the Java side: major class names, the
 * API level, sleeping, the UI-thread check and the granted permissions.
 */
using System;
using System.Diagnostics;
using Com.Btwiz.Library;
using Xunit;

namespace Binding_BTWiz.Tests
{
	public class UtilsTests : RadioTest
	{
		[Fact]
		public void MajorToStringNamesTheClassesJavaComputes ()
		{
			Assert.Equal ("PHONE", Utils.MajorToString (0x0200));
			Assert.Equal ("COMPUTER", Utils.MajorToString (0x0100));
			// A value that no class has gives "UNKNOWN".
			Assert.Equal ("UNKNOWN", Utils.MajorToString (0x7777));
		}

		[Fact]
		public void UtilitiesAnswerFromJava ()
		{
			Assert.Equal (19, Utils.ApiVersion);
			var watch = Stopwatch.StartNew ();
			Utils.Sleep (100);
			Assert.True (watch.ElapsedMilliseconds >= 100);
			// Passes because the test runs on an xUnit thread, not on the UI thread that RadioTest
			// started.
			Utils.AssertNotUIThread ();
		}

		[Fact]
		public void PermissionsFollowWhatTheAppWasGranted ()
		{
			Assert.True (PermissionValidator.BasicPermissionIsSet (Ctx));
			Assert.True (PermissionValidator.AdminPermissionIsSet (Ctx));
			// Denying the admin permission turns only the admin check false; the basic check stays
			// true.
			SetProperty ("btstub.denied", "android.permission.BLUETOOTH_ADMIN");
			Assert.True (PermissionValidator.BasicPermissionIsSet (Ctx));
			Assert.False (PermissionValidator.AdminPermissionIsSet (Ctx));
		}
	}
}
