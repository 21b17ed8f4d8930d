/*
 * Base class for every test class. It supplies the application context, sets and clears the btstub
 * Java system properties through JNI, runs work on a dedicated UI thread and resets the library
 * after each test. The UI thread is created once, in the static constructor, and drains a queue of
 * actions for the life of the process. Tests run one at a time because BTWiz and the system
 * properties are shared by the whole process.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Android.Content;
using Android.Runtime;
using Com.Btwiz.Library;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

namespace Binding_BTWiz.Tests
{
	// The tests' surroundings: the app's context, the radio stand-in's properties (set through JNI) and a UI thread,
	// the thread that starts the JVM, as the app's main thread does on Android.
	public abstract class RadioTest : IDisposable
	{
		static readonly BlockingCollection<Action> ui;

		static RadioTest ()
		{
			ui = StartUiThread ();
		}

		static BlockingCollection<Action> StartUiThread ()
		{
			var queue = new BlockingCollection<Action> ();
			// The thread is a background thread, so its endless queue loop does not keep the test
			// process alive.
			new Thread (() => { foreach (Action work in queue.GetConsumingEnumerable ()) work (); }) { IsBackground = true }.Start ();
			using var started = new ManualResetEventSlim ();
			// The first action touches Java before any test does, and the wait makes sure it has
			// run before the queue is handed out.
			queue.Add (() => { _ = Utils.ApiVersion; started.Set (); });
			started.Wait ();
			return queue;
		}

		protected static void OnUiThread (Action work)
		{
			Exception error = null;
			using var done = new ManualResetEventSlim ();
			// Exceptions are caught on the UI thread and rethrown on the caller's thread, so a
			// test can assert on them. done is set in finally so the caller is released even when
			// work throws.
			ui.Add (() => { try { work (); } catch (Exception e) { error = e; } finally { done.Set (); } });
			done.Wait ();
			if (error != null)
				throw error;
		}

		protected static Context Ctx => Android.App.Application.Context;

		protected static unsafe void SetProperty (string key, string value)
		{
			IntPtr cls = JNIEnv.FindClass ("java/lang/System");
			IntPtr k = JNIEnv.NewString (key), v = JNIEnv.NewString (value);
			// clearProperty reads only the first argument, so the same two-slot array serves both
			// calls.
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue (k);
			args [1] = new JValue (v);
			if (value == null)
				JNIEnv.CallStaticObjectMethod (cls, JNIEnv.GetStaticMethodID (cls, "clearProperty", "(Ljava/lang/String;)Ljava/lang/String;"), args);
			else
				JNIEnv.CallStaticObjectMethod (cls, JNIEnv.GetStaticMethodID (cls, "setProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"), args);
			// Frees the two JNI local references created by NewString.
			JNIEnv.DeleteLocalRef (k);
			JNIEnv.DeleteLocalRef (v);
		}

		// Devices in range, one a line: address, name, major class, bonded.
		protected static void DevicesInRange (params string [] lines)
		{
			// Each call writes a new temp file and points btstub.devices at its path.
			string file = Path.GetTempFileName ();
			File.WriteAllLines (file, lines);
			SetProperty ("btstub.devices", file);
		}

		protected static void WaitFor (Func<bool> condition)
		{
			// Spins for up to ten seconds, then checks once more so an unmet condition fails with
			// "timed out".
			SpinWait.SpinUntil (condition, TimeSpan.FromSeconds (10));
			Xunit.Assert.True (condition (), "timed out");
		}

		public virtual void Dispose ()
		{
			BTWiz.Cleanup (Ctx);
			// A null value clears the property, so the state, the device table and the denied
			// permission are unset again before the next test.
			SetProperty ("btstub.state", null);
			SetProperty ("btstub.devices", null);
			SetProperty ("btstub.denied", null);
		}
	}
}
