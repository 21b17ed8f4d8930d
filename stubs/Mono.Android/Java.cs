// Stand-ins for the Java.* peer types of Xamarin.Android's Mono.Android.dll (java.lang.Object, Throwable, Exception,
// Enum, Runnable, java.io.IOException, java.util.UUID): C# peers of Java objects in the JVM that JavaBridge runs.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		IntPtr handle;

		// A C# class that derives from Java.Lang.Object is handed to Java as a proxy for its registered interfaces.
		public Object ()
		{
			// Mono.Android's default constructor creates an instance of the type's generated Java
			// callable wrapper class; this stub makes a java.lang.reflect.Proxy instead, so only
			// interface methods reach the C# object.
			SetHandle (JavaBridge.NewProxy (GetType ()), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		/// <summary>
		/// This stub fixes the value at IntPtr.Zero, and nothing in it reads it, unlike
		/// Mono.Android, where bindings return their JNI class reference here and use it for
		/// non-virtual calls when a subclass is the receiver.
		/// </summary>
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = JavaBridge.Adopt (this, value, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			(T) JavaBridge.GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T> (handle, transfer);

		public override string ToString () => JavaPeer.CallString (handle, "toString");

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JavaBridge.Forget (handle);
			handle = IntPtr.Zero;
		}
	}

	static class JavaPeer
	{
		// Calls a Java method that takes nothing and returns a String.
		internal static string CallString (IntPtr handle, string method)
		{
			if (handle == IntPtr.Zero)
				return null;
			IntPtr cls = JNIEnv.GetObjectClass (handle);
			IntPtr id = JNIEnv.GetMethodID (cls, method, "()Ljava/lang/String;");
			JNIEnv.DeleteLocalRef (cls);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (handle, id), JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		IntPtr handle;

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => typeof (Throwable);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = JavaBridge.Adopt (this, value, transfer);
		}

		public override string Message => JavaPeer.CallString (handle, "getMessage") ?? ToString ();

		public override string ToString () => JavaPeer.CallString (handle, "toString");

		public void Dispose ()
		{
			if (handle != IntPtr.Zero)
				JavaBridge.Forget (handle);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject
	{
		[Register ("run", "()V", "GetRunHandler:Java.Lang.IRunnableInvoker, Mono.Android")]
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	internal class IRunnableInvoker : Object, IRunnable
	{
		public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_run;
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			GetObject<IRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run ();
		}

		public void Run ()
		{
			IntPtr cls = JNIEnv.GetObjectClass (Handle);
			IntPtr id = JNIEnv.GetMethodID (cls, "run", "()V");
			JNIEnv.DeleteLocalRef (cls);
			JNIEnv.CallVoidMethod (Handle, id);
		}
	}
}

namespace Java.IO
{
	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public class IOException : Java.Lang.Exception
	{
		public IOException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

namespace Java.Util
{
	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed class UUID : Java.Lang.Object
	{
		internal UUID (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static unsafe UUID FromString (string name)
		{
			IntPtr cls = JNIEnv.FindClass ("java/util/UUID");
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (native_name);
				IntPtr id = JNIEnv.GetStaticMethodID (cls, "fromString", "(Ljava/lang/String;)Ljava/util/UUID;");
				return GetObject<UUID> (JNIEnv.CallStaticObjectMethod (cls, id, args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteGlobalRef (cls);
			}
		}
	}
}
