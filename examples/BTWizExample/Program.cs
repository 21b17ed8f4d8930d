/*
 * Runs one pass of the library's main features on an Android context. It checks the adapter,
 * prints the bonded devices and starts a listening server. It then looks up a phone, sends it one
 * message, runs a full discovery and prints what it found. Each asynchronous library call reports
 * to a listener object, and Main blocks on that listener's TaskCompletionSource or completion mark
 * before the next step, so the steps run in order. Server.Message is the result shared by Server
 * and Client: whichever of the read, accept, connect or write paths ends first sets the text Main
 * prints.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Android.Bluetooth;
using Com.Btwiz.Library;

namespace BTWizExample
{
	// The app's part: find a phone, send it a message over RFCOMM, and list the devices around.
	static class Program
	{
		static int Main ()
		{
			var context = Android.App.Application.Context;
			try {
				// If the adapter is off, the run prints the enable-request action and exits with
				// 0. A device with no Bluetooth at all shows up as DeviceNotSupportBluetooth and
				// also exits with 0.
				if (!BTWiz.IsEnabled (context)) {
					Console.WriteLine ("Bluetooth is off; asking the user with " + BTWiz.EnableBTIntent ().Action);
					return 0;
				}
			} catch (DeviceNotSupportBluetooth e) {
				Console.WriteLine ("No Bluetooth here: " + e.Message);
				return 0;
			}

			Console.WriteLine ("Bonded devices:");
			foreach (BluetoothDevice device in BTWiz.GetAllBondedDevices (context))
				Console.WriteLine ($"  {device.Name} ({device.Address})");

			var server = new Server ();
			BTWiz.ListenForConnectionsAsync ("BTWizExample", server);
			// Polls every 10 ms until the listening socket exists, so the server is accepting
			// before the client connects below.
			while (BTWiz.BTServerSocket == null)
				Utils.Sleep (10);

			var lookup = new PhoneLookup ();
			BTWiz.LookupDeviceAsync (context, DeviceMajorComparator.Phone (), lookup, true);
			// Blocks until PhoneLookup gets either a match or a not-found report. The trailing
			// true lets the lookup go on to discovery when no bonded phone matches.
			BluetoothDevice phone = lookup.Phone.Task.Result;
			if (phone == null) {
				Console.WriteLine ("No phone found");
				BTWiz.Cleanup (context);
				// Exit code 1 means only "no phone"; the Bluetooth-off and no-Bluetooth exits
				// above return 0.
				return 1;
			}
			Console.WriteLine ($"Connecting to {phone.Name} ({phone.Address})");
			BTWiz.ConnectAsClientAsync (context, phone, new Client ("Hello from BTWizExample", server));
			// Blocks until Server.Message is set, either by the server's read or by an error text
			// from one of the listener error paths.
			Console.WriteLine ("Received: " + server.Message.Task.Result);

			var done = new MarkCompletionListener ();
			var all = new GetAllDevicesListener ();
			BTWiz.StartDiscoveryAsync (context, done, all);
			done.BlockUntilCompletion ();
			Console.WriteLine ("Discovered devices:");
			foreach (BluetoothDevice device in all.All)
				Console.WriteLine ($"  {device.Name} ({device.Address})");

			BTWiz.Cleanup (context);
			return 0;
		}
	}

	class PhoneLookup : Java.Lang.Object, IDeviceLookupListener
	{
		public readonly TaskCompletionSource<BluetoothDevice> Phone = new TaskCompletionSource<BluetoothDevice> ();

		/// <summary>
		/// The first device completes Phone and returns false, which stops further reports. A later
		/// call finds Phone already set and returns true.
		/// </summary>
		public bool OnDeviceFound (BluetoothDevice device, bool isBonded) => !Phone.TrySetResult (device);

		/// <summary>
		/// Not-found yields null, which Main reports as "No phone found". TrySetResult keeps a
		/// report that arrives after a match from throwing.
		/// </summary>
		public void OnDeviceNotFound (bool lookupWasCancelled) => Phone.TrySetResult (null);
	}

	// Accepts a connection and reads one message from it.
	class Server : Java.Lang.Object, IAcceptListener, IReadListener
	{
		public readonly TaskCompletionSource<string> Message = new TaskCompletionSource<string> ();
		/// <summary>
		/// A single read fills this buffer, so the printed message comes from one read of at most
		/// 256 bytes.
		/// </summary>
		readonly byte [] buffer = new byte [256];

		public void OnNewConnectionAccepted (BTSocket connection) => connection.ReadAsync (buffer, this);

		/// <summary>
		/// Decodes only the bytesRead bytes actually filled. For example, a 23-byte read of "Hello
		/// from BTWizExample" gives exactly that string.
		/// </summary>
		public void OnSuccess (int bytesRead) => Message.TrySetResult (Encoding.UTF8.GetString (buffer, 0, bytesRead));

		/// <summary>
		/// This overload comes from IReadListener and the next from IAcceptListener. Both end
		/// Main's wait with an error text instead of leaving it blocked.
		/// </summary>
		public void OnError (int bytesRead, Java.IO.IOException e) => Message.TrySetResult ("read failed: " + e.Message);

		public void OnError (Java.Lang.Exception e, string message) => Message.TrySetResult ("accept failed: " + message);
	}

	// Connects and writes one message.
	class Client : Java.Lang.Object, IDeviceConnectionListener, IWriteListener
	{
		readonly string message;
		readonly Server server;

		public Client (string message, Server server)
		{
			this.message = message;
			this.server = server;
		}

		/// <summary>
		/// The message is UTF-8 encoded to match the server's UTF-8 decoding.
		/// </summary>
		public void OnConnectSuccess (BTSocket connection) => connection.WriteAsync (Encoding.UTF8.GetBytes (message), this);

		/// <summary>
		/// Connect and write failures are written into the server's Message, because otherwise
		/// nothing would set it and Main would block at the wait for the received text.
		/// </summary>
		public void OnConnectionError (Java.Lang.Exception e, string message) => server.Message.TrySetResult ("nothing, the connection failed: " + message);

		/// <summary>
		/// Nothing to do on success: the server's read is what completes Server.Message.
		/// </summary>
		public void OnSuccess ()
		{
		}

		public void OnError (Java.IO.IOException e) => server.Message.TrySetResult ("nothing, the write failed: " + e.Message);
	}
}
