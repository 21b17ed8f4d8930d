/*
 * Exercises device lookup, discovery with a match filter, the app UUID and socket connections
 * through BTWiz, with C# listener objects receiving Java callbacks. Callbacks may arrive on other
 * threads, so results pass through the listeners' BlockingCollections, and Next waits at most ten
 * seconds for each one. Connect builds a connected pair: it starts the app's own listening socket,
 * waits for it, then connects to the bonded phone. The server socket it returns is the one the app
 * accepted, so bytes written on one end are read on the other.
 */
using System;
using System.Linq;
using System.Text;
using Android.Bluetooth;
using Com.Btwiz.Library;
using Xunit;

namespace Binding_BTWiz.Tests
{
	public class ConnectionTests : RadioTest
	{
		static readonly TimeSpan wait = TimeSpan.FromSeconds (10);

		public ConnectionTests ()
		{
			DevicesInRange (
				"AA:00:00:00:00:01, My phone, 0x0200, yes",
				"AA:00:00:00:00:02, My laptop, 0x0100, yes",
				"AA:00:00:00:00:03, Headset, 0x0400, no",
				"AA:00:00:00:00:04, Other phone, 0x0200, no");
			BTWiz.Init (Ctx);
		}

		static T Next<T> (System.Collections.Concurrent.BlockingCollection<T> items)
		{
			// Fails the test with "timed out" instead of hanging when a callback never comes.
			Assert.True (items.TryTake (out T item, wait), "timed out");
			return item;
		}

		[Fact]
		public void ACSharpComparatorFindsABondedDevice ()
		{
			// A comparator written in C# is called from Java; the prefix "My l" matches only the
			// laptop's name.
			Assert.Equal ("My laptop", BTWiz.FindBondedDevice (Ctx, new NamePrefixComparator ("My l")).Name);
		}

		[Fact]
		public void LookupReportsABondedMatchAtOnce ()
		{
			var listener = new LookupListener ();
			BTWiz.LookupDeviceAsync (Ctx, DeviceMajorComparator.Phone (), listener, false);
			// TryTake with no timeout succeeds only if the report is already queued, so a bonded
			// match is reported before LookupDeviceAsync returns.
			Assert.True (listener.Found.TryTake (out var found));
			Assert.Equal (("My phone", true), found);
		}

		[Fact]
		public void LookupFallsBackToDiscoveryAndReportsOnlyTheMatch ()
		{
			var listener = new LookupListener ();
			// Headset is not bonded, so with the last argument true the lookup falls back to
			// discovery, which reports it with isBonded false.
			BTWiz.LookupDeviceAsync (Ctx, new DeviceMajorComparator (0x0400, "Headset"), listener, true);
			Assert.Equal (("Headset", false), Next (listener.Found));
			// After discovery finishes, the match has no second report and no not-found report
			// after it.
			WaitFor (() => BTWiz.DiscoveryStatus.ToString () == "FINISHED");
			Assert.Empty (listener.Found);
			Assert.Empty (listener.NotFound);
		}

		[Fact]
		public void LookupReportsADeviceNotFound ()
		{
			var listener = new LookupListener ();
			BTWiz.LookupDeviceAsync (Ctx, DeviceMajorComparator.Toy (), listener, false);
			// With the discovery fallback off, a class that no device has is reported as not found
			// at once, with lookupWasCancelled false.
			Assert.True (listener.NotFound.TryTake (out bool cancelled));
			Assert.False (cancelled);
			// DiscoverBTDeviceAsync returns true when discovery starts, and reports not-found
			// again once it ends without a match.
			Assert.True (BTWiz.DiscoverBTDeviceAsync (Ctx, DeviceMajorComparator.Toy (), listener));
			Assert.False (Next (listener.NotFound));
			Assert.Empty (listener.Found);
		}

		[Fact]
		public void AFindAndCompareListenerHandsOnMatchesUntilTheListenerSaysStop ()
		{
			// With KeepLooking false, the first OnDeviceFound answers "stop".
			var listener = new LookupListener { KeepLooking = false };
			var findAndCompare = new FindAndCompareListener (listener, DeviceMajorComparator.Phone ());
			Assert.Same (listener, findAndCompare.LookupListener);
			var done = new MarkCompletionListener ();
			Assert.True (BTWiz.StartDiscoveryAsync (Ctx, done, findAndCompare));
			done.BlockUntilCompletion ();
			// Two devices in range have the phone class, but only the first, "My phone", is
			// reported, with isBonded true. Stopping also leaves a single device in
			// AllDiscoveredDevices.
			Assert.Equal (("My phone", true), Next (listener.Found));
			Assert.Empty (listener.Found);
			Assert.Single (BTWiz.AllDiscoveredDevices);
		}

		(BTSocket client, BTSocket server) Connect ()
		{
			var accept = new AcceptListener ();
			BTWiz.ListenForConnectionsAsync ("test", accept);
			// The listening socket must exist before the client connects; otherwise the connect
			// fails, as ConnectingWhereNoServiceListensIsAnError shows.
			WaitFor (() => BTWiz.BTServerSocket != null);
			var connection = new ConnectionListener ();
			BTWiz.ConnectAsClientAsync (Ctx, BTWiz.FindBondedDevice (Ctx, DeviceMajorComparator.Phone ()), connection);
			return (Next (connection.Connected), Next (accept.Accepted));
		}

		[Fact]
		public void AClientConnectsToTheListeningApp ()
		{
			var (client, server) = Connect ();
			Assert.NotNull (client);
			Assert.NotNull (server);
			var connection = new ConnectionListener ();
			BluetoothDevice laptop = BTWiz.FindBondedDevice (Ctx, DeviceMajorComparator.Computer ());
			// A second connection, to the laptop and in insecure mode, also succeeds while the
			// app's socket is still listening.
			BTWiz.ConnectAsClientAsync (Ctx, laptop, connection, SecureMode.Insecure, null);
			Assert.NotNull (Next (connection.Connected));
		}

		[Fact]
		public void ConnectingWhereNoServiceListensIsAnError ()
		{
			var connection = new ConnectionListener ();
			BTWiz.ConnectAsClientAsync (Ctx, BTWiz.FindBondedDevice (Ctx, DeviceMajorComparator.Phone ()), connection);
			// With no listening socket, the error message names the address of the device the
			// client tried.
			Assert.Contains ("AA:00:00:00:00:01", Next (connection.Errors));
			Assert.Empty (connection.Connected);
		}

		[Fact]
		public void TheAppUuidCanBeSetButNotToNull ()
		{
			var uuid = Java.Util.UUID.FromString ("8ce255c0-200a-11e0-ac64-0800200c9a66");
			BTWiz.SetUuid (uuid);
			Assert.Equal ("8ce255c0-200a-11e0-ac64-0800200c9a66", BTWiz.AppUUID.ToString ());
			BTWiz.SetUuidToSPP ();
			Assert.Equal ("00001101-0000-1000-8000-00805f9b34fb", BTWiz.AppUUID.ToString ());
			// Null is refused with a Java exception, and AppUUID keeps the SPP value set just
			// before.
			Assert.ThrowsAny<Java.Lang.Exception> (() => BTWiz.SetUuid (null));
			Assert.Equal ("00001101-0000-1000-8000-00805f9b34fb", BTWiz.AppUUID.ToString ());
		}

		[Fact]
		public void BytesWrittenByOneSideAreReadByTheOther ()
		{
			var (client, server) = Connect ();
			var written = new WriteListener ();
			client.WriteAsync (Encoding.ASCII.GetBytes ("hello"), written);
			Assert.True (Next (written.Written));
			var buffer = new byte [16];
			var read = new ReadListener ();
			server.ReadAsync (buffer, read);
			// The read returns 5 for the five ASCII bytes of "hello", even though the buffer holds
			// 16.
			Assert.Equal (5, Next (read.Read));
			Assert.Equal ("hello", Encoding.ASCII.GetString (buffer, 0, 5));

			client.Close ();
			// Once the client side is closed, a read on the server side ends in an error instead
			// of data.
			server.ReadAsync (buffer, read);
			Assert.NotNull (Next (read.Errors));
		}

		[Fact]
		public void CloseAllOpenSocketsEndsEveryConnection ()
		{
			BTWiz.SetAutoOpenSocketStreams (true);
			var (client, server) = Connect ();
			var read = new ReadListener ();
			client.ReadAsync (new byte [4], read);
			// Closing every open socket ends the client's pending read with an error. A later
			// write on the server side then fails, which WriteListener records as false.
			BTWiz.CloseAllOpenSockets ();
			Assert.NotNull (Next (read.Errors));
			var written = new WriteListener ();
			server.WriteAsync (new byte [] { 1 }, written);
			Assert.False (Next (written.Written));
		}
	}
}
