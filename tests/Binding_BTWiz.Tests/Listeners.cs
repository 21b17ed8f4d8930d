/*
 * Listener classes that hand Java callbacks to the tests. Each derives from Java.Lang.Object so
 * Java can call it, and each callback only queues its arguments into a BlockingCollection. The
 * collection can be filled from the callback's thread and lets a test wait, with a timeout, for
 * the next item. Several tests check that a queue is empty to prove a callback did not happen.
 */
using System;
using System.Collections.Concurrent;
using Android.Bluetooth;
using Com.Btwiz.Library;

namespace Binding_BTWiz.Tests
{
	// The app's listeners: C# classes that Java calls back.
	class AcceptListener : Java.Lang.Object, IAcceptListener
	{
		public readonly BlockingCollection<BTSocket> Accepted = new BlockingCollection<BTSocket> ();
		public readonly BlockingCollection<string> Errors = new BlockingCollection<string> ();

		public void OnError (Java.Lang.Exception e, string message) => Errors.Add (message);

		public void OnNewConnectionAccepted (BTSocket socket) => Accepted.Add (socket);
	}
}

namespace Binding_BTWiz.Tests
{
	class LookupListener : Java.Lang.Object, IDeviceLookupListener
	{
		/// <summary>
		/// Keeps only the name and the bonded flag, enough for tests to compare against a tuple
		/// such as ("My phone", true).
		/// </summary>
		public readonly BlockingCollection<(string name, bool bonded)> Found = new BlockingCollection<(string, bool)> ();
		public readonly BlockingCollection<bool> NotFound = new BlockingCollection<bool> ();
		public bool KeepLooking = true;

		public bool OnDeviceFound (BluetoothDevice device, bool isBonded)
		{
			Found.Add ((device.Name, isBonded));
			// The returned value tells the lookup whether to go on: false stops it after this
			// device.
			return KeepLooking;
		}

		public void OnDeviceNotFound (bool lookupWasCancelled) => NotFound.Add (lookupWasCancelled);
	}

	class ConnectionListener : Java.Lang.Object, IDeviceConnectionListener
	{
		public readonly BlockingCollection<BTSocket> Connected = new BlockingCollection<BTSocket> ();
		public readonly BlockingCollection<string> Errors = new BlockingCollection<string> ();

		public void OnConnectSuccess (BTSocket socket) => Connected.Add (socket);

		public void OnConnectionError (Java.Lang.Exception e, string message) => Errors.Add (message);
	}

	class ReadListener : Java.Lang.Object, IReadListener
	{
		public readonly BlockingCollection<int> Read = new BlockingCollection<int> ();
		public readonly BlockingCollection<Java.IO.IOException> Errors = new BlockingCollection<Java.IO.IOException> ();

		public void OnSuccess (int bytesRead) => Read.Add (bytesRead);

		/// <summary>
		/// The byte count passed with an error is dropped, since tests only check that an exception
		/// arrived.
		/// </summary>
		public void OnError (int bytesRead, Java.IO.IOException e) => Errors.Add (e);
	}

	class WriteListener : Java.Lang.Object, IWriteListener
	{
		public readonly BlockingCollection<bool> Written = new BlockingCollection<bool> ();

		/// <summary>
		/// Success and failure share one queue as true and false, so a test learns the outcome with
		/// a single Next.
		/// </summary>
		public void OnSuccess () => Written.Add (true);

		public void OnError (Java.IO.IOException e) => Written.Add (false);
	}

	class NamePrefixComparator : Java.Lang.Object, IDeviceComparator
	{
		readonly string prefix;

		public NamePrefixComparator (string prefix) { this.prefix = prefix; }

		/// <summary>
		/// Matches on the start of the name only, so "My l" matches "My laptop" but not "My phone".
		/// </summary>
		public bool Match (BluetoothDevice device) => device.Name.StartsWith (prefix);
	}
}
