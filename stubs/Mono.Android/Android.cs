// Stand-ins for the Android.* peer types of Xamarin.Android's Mono.Android.dll that the binding names: peers of the
// Java stand-ins in stubs/java/android, with only the members that are called.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		protected Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public string Action => Java.Lang.JavaPeer.CallString (Handle, "getAction");

		public unsafe int GetIntExtra (string name, int defaultValue)
		{
			IntPtr cls = JNIEnv.GetObjectClass (Handle);
			IntPtr id = JNIEnv.GetMethodID (cls, "getIntExtra", "(Ljava/lang/String;I)I");
			JNIEnv.DeleteLocalRef (cls);
			IntPtr native_name = JNIEnv.NewString (name);
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue (native_name);
			args [1] = new JValue (defaultValue);
			int value = JNIEnv.CallIntMethod (Handle, id, args);
			JNIEnv.DeleteLocalRef (native_name);
			return value;
		}
	}
}

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Android.Content.Context
	{
		static Android.Content.Context context;

		protected Application (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// The app's context: one android.app.Application for the process, as Android makes one.
		public static Android.Content.Context Context {
			// On first use this getter creates a new android.app.Application through its
			// no-argument constructor and caches it as the context, unlike Mono.Android, whose
			// Application.Context returns the application context the app was started with.
			get {
				if (context == null) {
					IntPtr cls = JNIEnv.FindClass ("android/app/Application");
					IntPtr ctor = JNIEnv.GetMethodID (cls, "<init>", "()V");
					IntPtr app = JNIEnv.StartCreateInstance (cls, ctor);
					JNIEnv.FinishCreateInstance (app, cls, ctor);
					JNIEnv.DeleteGlobalRef (cls);
					context = GetObject<Android.Content.Context> (app, JniHandleOwnership.TransferLocalRef);
				}
				return context;
			}
		}
	}
}

namespace Android.Bluetooth
{
	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		internal BluetoothAdapter (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("android/bluetooth/BluetoothDevice", DoNotGenerateAcw = true)]
	public sealed class BluetoothDevice : Java.Lang.Object
	{
		internal BluetoothDevice (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public string Name => Java.Lang.JavaPeer.CallString (Handle, "getName");

		public string Address => Java.Lang.JavaPeer.CallString (Handle, "getAddress");
	}

	[Register ("android/bluetooth/BluetoothSocket", DoNotGenerateAcw = true)]
	public sealed class BluetoothSocket : Java.Lang.Object
	{
		internal BluetoothSocket (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("android/bluetooth/BluetoothServerSocket", DoNotGenerateAcw = true)]
	public sealed class BluetoothServerSocket : Java.Lang.Object
	{
		internal BluetoothServerSocket (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("android/bluetooth/BluetoothProfile", "", "Android.Bluetooth.IBluetoothProfileInvoker")]
	public interface IBluetoothProfile : IJavaObject
	{
	}
}
