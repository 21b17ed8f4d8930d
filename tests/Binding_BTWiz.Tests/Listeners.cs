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
