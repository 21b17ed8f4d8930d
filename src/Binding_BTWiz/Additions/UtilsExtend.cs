/*
 * Exposes a Java utility class and several Java listener interfaces to C# through JNI. Utils finds
 * its Java class once and caches the handle. Each static wrapper looks up its Java method ID on
 * its first call, stores it in a static field, and then invokes the Java method through JNIEnv.
 * The interfaces copy the Java listener signatures. Their Register attributes name the Java type,
 * the JNI signature, and an invoker type and handler for each member, so calls can cross between
 * Java and managed code.
 */
using System;
using Android.Runtime;
using Android.Bluetooth;

namespace Com.Btwiz.Library
{
	/// <summary>
	/// DoNotGenerateAcw = true stops an Android callable wrapper from being generated, so this
	/// class only binds an existing Java class.
	/// </summary>
	[Register("com/btwiz/library/Utils", DoNotGenerateAcw = true)]
	public class Utils : Java.Lang.Object
	{
		/// <summary>
		/// Starts as IntPtr.Zero and is passed by ref to FindClass, which fills it on first use so
		/// later lookups reuse the same class handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each method ID field starts as IntPtr.Zero, which means "not yet resolved". The matching
		/// wrapper sets it once with GetStaticMethodID and reuses it on every later call.
		/// </summary>
		static IntPtr id_getApiVersion;
		static IntPtr id_assertNotUIThread;
		static IntPtr id_killThisProcess;
		static IntPtr id_majorToString_I;
		static IntPtr id_sleep_J;

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass("com/btwiz/library/Utils", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(Utils); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java reference, and transfer says whether the
		/// wrapper takes ownership of that JNI reference. It is protected, so callers cannot create
		/// instances directly.
		/// </summary>
		protected Utils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public static int ApiVersion
		{
			// The "()I" signature means the Java getter takes no arguments and returns a Java int,
			// which is read with CallStaticIntMethod.
			[Register("getApiVersion", "()I", "GetGetApiVersionHandler")]
			get
			{
				if (id_getApiVersion == IntPtr.Zero)
				{
					id_getApiVersion = JNIEnv.GetStaticMethodID(class_ref, "getApiVersion", "()I");
				}
				return JNIEnv.CallStaticIntMethod(class_ref, id_getApiVersion);
			}
		}

		[Register("assertNotUIThread", "()V", "")]
		public static void AssertNotUIThread()
		{
			if (id_assertNotUIThread == IntPtr.Zero)
			{
				id_assertNotUIThread = JNIEnv.GetStaticMethodID(class_ref, "assertNotUIThread", "()V");
			}
			JNIEnv.CallStaticVoidMethod(class_ref, id_assertNotUIThread);
		}

		[Register("killThisProcess", "()V", "")]
		public static void KillThisProcess()
		{
			if (id_killThisProcess == IntPtr.Zero)
			{
				id_killThisProcess = JNIEnv.GetStaticMethodID(class_ref, "killThisProcess", "()V");
			}
			JNIEnv.CallStaticVoidMethod(class_ref, id_killThisProcess);
		}

		[Register("majorToString", "(I)Ljava/lang/String;", "")]
		public static unsafe string MajorToString(int major)
		{
			if (id_majorToString_I == IntPtr.Zero)
			{
				id_majorToString_I = JNIEnv.GetStaticMethodID(class_ref, "majorToString", "(I)Ljava/lang/String;");
			}
			// A one-slot JValue array on the stack holds the int argument and lasts only for this
			// call, which is why the method is unsafe.
			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(major);
			// The call returns a local reference to a Java string. TransferLocalRef lets GetString
			// convert it to a managed string and release that reference.
			return JNIEnv.GetString(JNIEnv.CallStaticObjectMethod(class_ref, id_majorToString_I, args), JniHandleOwnership.TransferLocalRef);
		}

		[Register("sleep", "(J)V", "")]
		public static unsafe void Sleep(long millis)
		{
			if (id_sleep_J == IntPtr.Zero)
			{
				id_sleep_J = JNIEnv.GetStaticMethodID(class_ref, "sleep", "(J)V");
			}
			JValue* args = stackalloc JValue[1];
			// The long maps to the Java long parameter in the "(J)V" signature.
			args[0] = new JValue(millis);
			JNIEnv.CallStaticVoidMethod(class_ref, id_sleep_J, args);
		}
	}

	[Register("com/btwiz/library/IConnectListener", "", "Com.Btwiz.Library.IConnectListenerInvoker")]
	public interface IConnectListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// The IOException is the Java exception type, passed through unchanged.
		/// </summary>
		[Register("onError", "(Ljava/io/IOException;)V", "GetOnError_Ljava_io_IOException_Handler:Com.Btwiz.Library.IConnectListenerInvoker, Binding_BTWiz")]
		void OnError(Java.IO.IOException e);

		[Register("onSuccess", "()V", "GetOnSuccessHandler:Com.Btwiz.Library.IConnectListenerInvoker, Binding_BTWiz")]
		void OnSuccess();
	}

	[Register("com/btwiz/library/IDeviceComparator", "", "Com.Btwiz.Library.IDeviceComparatorInvoker")]
	public interface IDeviceComparator : IJavaObject, IDisposable
	{
		[Register("match", "(Landroid/bluetooth/BluetoothDevice;)Z", "GetMatch_Landroid_bluetooth_BluetoothDevice_Handler:Com.Btwiz.Library.IDeviceComparatorInvoker, Binding_BTWiz")]
		bool Match(BluetoothDevice device);
	}

	[Register("com/btwiz/library/IDeviceConnectionListener", "", "Com.Btwiz.Library.IDeviceConnectionListenerInvoker")]
	public interface IDeviceConnectionListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// Receives a bound BTSocket object.
		/// </summary>
		[Register("onConnectSuccess", "(Lcom/btwiz/library/BTSocket;)V", "GetOnConnectSuccess_Lcom_btwiz_library_BTSocket_Handler:Com.Btwiz.Library.IDeviceConnectionListenerInvoker, Binding_BTWiz")]
		void OnConnectSuccess(BTSocket btConnection);

		/// <summary>
		/// Gets both a Java exception and a separate message string.
		/// </summary>
		[Register("onConnectionError", "(Ljava/lang/Exception;Ljava/lang/String;)V", "GetOnConnectionError_Ljava_lang_Exception_Ljava_lang_String_Handler:Com.Btwiz.Library.IDeviceConnectionListenerInvoker, Binding_BTWiz")]
		void OnConnectionError(Java.Lang.Exception e, string message);
	}

	[Register("com/btwiz/library/IDeviceLookupListener", "", "Com.Btwiz.Library.IDeviceLookupListenerInvoker")]
	public interface IDeviceLookupListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// The "(…Z)Z" signature takes the device and a bonded flag and returns a Java boolean to
		/// the caller.
		/// </summary>
		[Register("onDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Z)Z", "GetOnDeviceFound_Landroid_bluetooth_BluetoothDevice_ZHandler:Com.Btwiz.Library.IDeviceLookupListenerInvoker, Binding_BTWiz")]
		bool OnDeviceFound(BluetoothDevice device, bool isBonded);

		/// <summary>
		/// The boolean argument tells whether the lookup was cancelled.
		/// </summary>
		[Register("onDeviceNotFound", "(Z)V", "GetOnDeviceNotFound_ZHandler:Com.Btwiz.Library.IDeviceLookupListenerInvoker, Binding_BTWiz")]
		void OnDeviceNotFound(bool lookupWasCancelled);
	}

	[Register("com/btwiz/library/IFindAndCompareListener", "", "Com.Btwiz.Library.IFindAndCompareListenerInvoker")]
	public partial interface IFindAndCompareListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// The read-only property binds to the Java getter getLookupListener.
		/// </summary>
		IDeviceLookupListener LookupListener
		{
			[Register("getLookupListener", "()Lcom/btwiz/library/IDeviceLookupListener;", "GetGetLookupListenerHandler:Com.Btwiz.Library.IFindAndCompareListenerInvoker, Binding_BTWiz")]
			get;
		}

		[Register("match", "(Landroid/bluetooth/BluetoothDevice;)Z", "GetMatch_Landroid_bluetooth_BluetoothDevice_Handler:Com.Btwiz.Library.IFindAndCompareListenerInvoker, Binding_BTWiz")]
		bool Match(BluetoothDevice device);
	}

	[Register("com/btwiz/library/IReadListener", "", "Com.Btwiz.Library.IReadListenerInvoker")]
	public partial interface IReadListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// OnError reports how many bytes were read before the IOException, together with the
		/// exception itself.
		/// </summary>
		[Register("onError", "(ILjava/io/IOException;)V", "GetOnError_ILjava_io_IOException_Handler:Com.Btwiz.Library.IReadListenerInvoker, Binding_BTWiz")]
		void OnError(int bytesRead, Java.IO.IOException e);

		/// <summary>
		/// OnSuccess gets only the count of bytes read.
		/// </summary>
		[Register("onSuccess", "(I)V", "GetOnSuccess_IHandler:Com.Btwiz.Library.IReadListenerInvoker, Binding_BTWiz")]
		void OnSuccess(int bytesRead);
	}

	[Register("com/btwiz/library/IWriteListener", "", "Com.Btwiz.Library.IWriteListenerInvoker")]
	public partial interface IWriteListener : IJavaObject, IDisposable
	{
		[Register("onError", "(Ljava/io/IOException;)V", "GetOnError_Ljava_io_IOException_Handler:Com.Btwiz.Library.IWriteListenerInvoker, Binding_BTWiz")]
		void OnError(Java.IO.IOException e);

		[Register("onSuccess", "()V", "GetOnSuccessHandler:Com.Btwiz.Library.IWriteListenerInvoker, Binding_BTWiz")]
		void OnSuccess();
	}
}
