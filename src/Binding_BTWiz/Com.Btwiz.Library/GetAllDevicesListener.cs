/*
 * Managed binding to the Java class com.btwiz.library.GetAllDevicesListener, an
 * IDeviceLookupListener whose getAll returns a java.util.ArrayList of BluetoothDevice. Each Java
 * method has a public virtual wrapper that uses a statically cached method ID, plus a static n_
 * callback through which Java reaches managed overrides. The parameterless constructor creates the
 * Java object, or for a managed subclass an instance of that subclass's own Java class, before any
 * wrapper can be called.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Com.Btwiz.Library;
using Android.Bluetooth;

namespace Com.Btwiz.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.btwiz.library']/class[@name='GetAllDevicesListener']"
	[Register ("com/btwiz/library/GetAllDevicesListener", DoNotGenerateAcw=true)]
	public class GetAllDevicesListener : Java.Lang.Object, IDeviceLookupListener
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused by every method ID
		/// lookup in this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/btwiz/library/GetAllDevicesListener", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GetAllDevicesListener); }
		}

		protected GetAllDevicesListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.btwiz.library']/class[@name='GetAllDevicesListener']/constructor[@name='GetAllDevicesListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GetAllDevicesListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so the constructor stops
			// rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass gets an instance of its own generated Java class through GetType(), so
			// Java-side calls reach its overrides. Only the exact type uses the cached ()V
			// constructor ID below.
			if (GetType () != typeof (GetAllDevicesListener)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the object and FinishCreateInstance then runs the
			// constructor, so Handle is already set while the Java constructor executes.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_getAll;
#pragma warning disable 0169
		static Delegate GetGetAllHandler ()
		{
			if (cb_getAll == null)
				cb_getAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAll);
			return cb_getAll;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides All. JavaList.ToLocalJniHandle turns
		/// the managed IList into a local JNI handle that Java receives as the result.
		/// </summary>
		static IntPtr n_GetAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Btwiz.Library.GetAllDevicesListener __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.GetAllDevicesListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Android.Bluetooth.BluetoothDevice>.ToLocalJniHandle (__this.All);
		}
#pragma warning restore 0169

		static IntPtr id_getAll;
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Bluetooth.BluetoothDevice> All {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='GetAllDevicesListener']/method[@name='getAll' and count(parameter)=0]"
			[Register ("getAll", "()Ljava/util/ArrayList;", "GetGetAllHandler")]
			get {
				// The Java method is declared to return java.util.ArrayList. FromJniHandle wraps
				// that result as a JavaList of BluetoothDevice and takes over the local reference.
				if (id_getAll == IntPtr.Zero)
					id_getAll = JNIEnv.GetMethodID (class_ref, "getAll", "()Ljava/util/ArrayList;");
				// The exact type uses a virtual call. A subclass uses a nonvirtual call on
				// ThresholdClass, so base.All inside an override runs the Java getAll instead of
				// re-entering the override through n_GetAll.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Android.Bluetooth.BluetoothDevice>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAll), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Android.Bluetooth.BluetoothDevice>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAll", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z;
#pragma warning disable 0169
		static Delegate GetOnDeviceFound_Landroid_bluetooth_BluetoothDevice_ZHandler ()
		{
			if (cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z == null)
				cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_OnDeviceFound_Landroid_bluetooth_BluetoothDevice_Z);
			return cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z;
		}

		/// <summary>
		/// Callback for onDeviceFound. p0 is wrapped without taking ownership, p1 passes through,
		/// and the override's bool result goes back to Java.
		/// </summary>
		static bool n_OnDeviceFound_Landroid_bluetooth_BluetoothDevice_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Btwiz.Library.GetAllDevicesListener __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.GetAllDevicesListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnDeviceFound (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='GetAllDevicesListener']/method[@name='onDeviceFound' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='boolean']]"
		[Register ("onDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Z)Z", "GetOnDeviceFound_Landroid_bluetooth_BluetoothDevice_ZHandler")]
		public virtual unsafe bool OnDeviceFound (global::Android.Bluetooth.BluetoothDevice p0, bool p1)
		{
			if (id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z == IntPtr.Zero)
				id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z = JNIEnv.GetMethodID (class_ref, "onDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Z)Z");

			// Arguments are placed in (BluetoothDevice, boolean) order to match the signature
			// string.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Z)Z"), __args);
			return __ret;
		}

		static Delegate cb_onDeviceNotFound_Z;
#pragma warning disable 0169
		static Delegate GetOnDeviceNotFound_ZHandler ()
		{
			if (cb_onDeviceNotFound_Z == null)
				cb_onDeviceNotFound_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnDeviceNotFound_Z);
			return cb_onDeviceNotFound_Z;
		}

		/// <summary>
		/// Forwards the single flag of onDeviceNotFound to the managed override; nothing is
		/// returned to Java.
		/// </summary>
		static void n_OnDeviceNotFound_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Btwiz.Library.GetAllDevicesListener __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.GetAllDevicesListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceNotFound (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onDeviceNotFound_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='GetAllDevicesListener']/method[@name='onDeviceNotFound' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onDeviceNotFound", "(Z)V", "GetOnDeviceNotFound_ZHandler")]
		public virtual unsafe void OnDeviceNotFound (bool p0)
		{
			// The method ID is looked up once. The void call makes the same virtual-or-nonvirtual
			// choice as the other wrappers.
			if (id_onDeviceNotFound_Z == IntPtr.Zero)
				id_onDeviceNotFound_Z = JNIEnv.GetMethodID (class_ref, "onDeviceNotFound", "(Z)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onDeviceNotFound_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDeviceNotFound", "(Z)V"), __args);
		}

	}
}
