/*
 * Runs full discoveries over a four-row device table in which one row appears twice. It checks
 * what is reported, how duplicates are counted, how cancel and stop end a run, and how listening
 * registers the app UUID. Init runs in the constructor, and any setting a test changes is put back
 * in a finally block or by Dispose.
 */
using System;
using System.Linq;
using Com.Btwiz.Library;
using Xunit;

namespace Binding_BTWiz.Tests
{
	public class DiscoveryTests : RadioTest
	{
		public DiscoveryTests ()
		{
			// The last row appears twice, which gives DuplicatesAreSkippedWhenProtected a
			// duplicate to skip.
			DevicesInRange (
				"AA:00:00:00:00:01, My phone, 0x0200, yes",
				"AA:00:00:00:00:03, Headset, 0x0400, no",
				"AA:00:00:00:00:04, Other phone, 0x0200, no",
				"AA:00:00:00:00:04, Other phone, 0x0200, no");
			BTWiz.Init (Ctx);
		}

		[Fact]
		public void DiscoveryReportsEveryDeviceInRange ()
		{
			var done = new MarkCompletionListener ();
			var all = new GetAllDevicesListener ();
			Assert.True (BTWiz.StartDiscoveryAsync (Ctx, done, all));
			done.BlockUntilCompletion ();
			Assert.True (done.DiscoveryHasCompleted ());
			Assert.Equal ("FINISHED", BTWiz.DiscoveryStatus.ToString ());
			// Without duplicate protection the repeated row counts twice: 4 reports for 3
			// addresses, in table order.
			Assert.Equal (4, BTWiz.AllDiscoveredDevices.Count);
			Assert.Equal (new [] { "My phone", "Headset", "Other phone", "Other phone" }, all.All.Select (d => d.Name));
		}

		[Fact]
		public void DuplicatesAreSkippedWhenProtected ()
		{
			// This is a static setting shared with later tests, hence the reset in finally.
			BTWiz.SetProtectAgainstDuplicates (true);
			try {
				var done = new MarkCompletionListener ();
				Assert.True (BTWiz.StartDiscoveryAsync (Ctx, done));
				done.BlockUntilCompletion ();
				// With protection on, the repeated address is kept once: 3 distinct addresses and
				// 3 devices.
				Assert.Equal (3, BTWiz.AllDiscoveredDevices.Select (d => d.Address).Distinct ().Count ());
				Assert.Equal (3, BTWiz.AllDiscoveredDevices.Count);
			} finally {
				BTWiz.SetProtectAgainstDuplicates (false);
			}
		}

		[Fact]
		public void CancelAndStopEndTheDiscovery ()
		{
			var done = new MarkCompletionListener ();
			Assert.True (BTWiz.StartDiscoveryAsync (Ctx, done));
			// The status reads STARTED as soon as the start call returns.
			Assert.Equal ("STARTED", BTWiz.DiscoveryStatus.ToString ());
			BTWiz.CancelDiscovery (Ctx);
			done.BlockUntilCompletion ();
			// The run was cancelled before any device was found, so nothing is collected.
			Assert.Empty (BTWiz.AllDiscoveredDevices);

			Assert.True (BTWiz.StartDiscoveryAsync (Ctx));
			// StopDiscovery sets the status to FINISHED before it returns, with no wait needed.
			BTWiz.StopDiscovery (Ctx);
			Assert.Equal ("FINISHED", BTWiz.DiscoveryStatus.ToString ());
		}

		[Fact]
		public void DiscoveryDoesNotStartWithBluetoothOff ()
		{
			SetProperty ("btstub.state", "off");
			// With the state off, the start call returns false instead of starting.
			Assert.False (BTWiz.StartDiscoveryAsync (Ctx));
		}

		[Fact]
		public void ListeningServesTheAppUuidUntilStopped ()
		{
			var listener = new AcceptListener ();
			BTWiz.ListenForConnectionsAsync ("server", listener, SecureMode.Insecure);
			WaitFor (() => BTWiz.BTServerSocket != null);
			// While the app listens, the bonded phone's supported UUIDs are exactly the app UUID.
			Assert.Equal (new [] { BTWiz.AppUUID.ToString () }, BTWiz.GetSupportedUuids (Ctx, BTWiz.FindBondedDevice (Ctx, DeviceMajorComparator.Phone ())).Select (u => u.ToString ()));
			BTWiz.StopListening ();
			Assert.Null (BTWiz.BTServerSocket);
			Assert.Empty (listener.Errors);
		}

		[Fact]
		public void BlockingServerCallsAreRefusedOnTheMainThread ()
		{
			// OnUiThread runs the blocking call on the UI thread, where it throws. The exception
			// is rethrown on the test thread, and no server socket is left behind.
			Assert.ThrowsAny<Java.Lang.Exception> (() => OnUiThread (() => BTWiz.CreateBTServerSocket ("ui", SecureMode.Secure)));
			Assert.Null (BTWiz.BTServerSocket);
		}
	}
}
