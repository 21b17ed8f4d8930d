/*
 * Managed binding to the Java class com.btwiz.library.FindAndCompareListener, which Java sees as
 * both an IDeviceLookupListener and an IFindAndCompareListener. Each Java method has two parts
 * here. A public virtual wrapper calls into Java through a method ID that is looked up once and
 * cached in a static field. A static n_ callback, returned by a lazily built delegate, lets Java
 * reach a managed override. Either constructor must attach a Java handle before any wrapper is
 * used.
 */
using System;
using Android.Runtime;
using Android.Bluetooth;
using Com.Btwiz.Library;

namespace Com.Btwiz.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.btwiz.library']/class[@name='FindAndCompareListener']"
	[Register ("com/btwiz/library/FindAndCompareListener", DoNotGenerateAcw=true)]
	public class FindAndCompareListener : Java.Lang.Object, IDeviceLookupListener, IFindAndCompareListener
	{
		/// <summary>
		/// Cache slot for the JNI class reference. JNIEnv.FindClass fills it the first time
		/// class_ref is read and returns the stored value after that, so every method ID below is
		/// looked up against the same reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/btwiz/library/FindAndCompareListener", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FindAndCompareListener); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. The transfer
		/// argument tells the base how the given reference is owned.
		/// </summary>
		protected FindAndCompareListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_btwiz_library_IDeviceLookupListener_Lcom_btwiz_library_IDeviceComparator_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.btwiz.library']/class[@name='FindAndCompareListener']/constructor[@name='FindAndCompareListener' and count(parameter)=2 and parameter[1][@type='com.btwiz.library.IDeviceLookupListener'] and parameter[2][@type='com.btwiz.library.IDeviceComparator']]"
		[Register (".ctor", "(Lcom/btwiz/library/IDeviceLookupListener;Lcom/btwiz/library/IDeviceComparator;)V", "")]
		public unsafe FindAndCompareListener (global::Com.Btwiz.Library.IDeviceLookupListener p0, global::Com.Btwiz.Library.IDeviceComparator p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a nonzero value means a Java peer is already
			// attached. Creating another would leave two Java objects for one managed one.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments go into a stack-allocated JValue array in Java parameter order,
			// matching the (IDeviceLookupListener, IDeviceComparator) signature string passed with
			// them.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A managed subclass needs its own generated Java class so that Java calls reach its
			// overrides. Passing GetType() to StartCreateInstance builds an instance of that class
			// instead of the bound one.
			if (GetType () != typeof (FindAndCompareListener)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/btwiz/library/IDeviceLookupListener;Lcom/btwiz/library/IDeviceComparator;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/btwiz/library/IDeviceLookupListener;Lcom/btwiz/library/IDeviceComparator;)V", __args);
				return;
			}

			// This path runs only for the exact type. The constructor ID is fetched once.
			// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
			// constructor with the same arguments, so Handle is set before the Java constructor
			// runs.
			if (id_ctor_Lcom_btwiz_library_IDeviceLookupListener_Lcom_btwiz_library_IDeviceComparator_ == IntPtr.Zero)
				id_ctor_Lcom_btwiz_library_IDeviceLookupListener_Lcom_btwiz_library_IDeviceComparator_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/btwiz/library/IDeviceLookupListener;Lcom/btwiz/library/IDeviceComparator;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_btwiz_library_IDeviceLookupListener_Lcom_btwiz_library_IDeviceComparator_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_btwiz_library_IDeviceLookupListener_Lcom_btwiz_library_IDeviceComparator_, __args);
		}

		/// <summary>
		/// Cached delegate for the connector named in the Register attribute on LookupListener. It
		/// is built on the first request and shared by all instances.
		/// </summary>
		static Delegate cb_getLookupListener;
#pragma warning disable 0169
		static Delegate GetGetLookupListenerHandler ()
		{
			if (cb_getLookupListener == null)
				cb_getLookupListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLookupListener);
			return cb_getLookupListener;
		}

		/// <summary>
		/// Java calls this for getLookupListener when a managed subclass overrides LookupListener.
		/// It finds the managed peer of native__this without taking ownership of the reference,
		/// then returns the property value as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetLookupListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Btwiz.Library.FindAndCompareListener __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.FindAndCompareListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LookupListener);
		}
#pragma warning restore 0169

		static IntPtr id_getLookupListener;
		public virtual unsafe global::Com.Btwiz.Library.IDeviceLookupListener LookupListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='FindAndCompareListener']/method[@name='getLookupListener' and count(parameter)=0]"
			[Register ("getLookupListener", "()Lcom/btwiz/library/IDeviceLookupListener;", "GetGetLookupListenerHandler")]
			get {
				if (id_getLookupListener == IntPtr.Zero)
					id_getLookupListener = JNIEnv.GetMethodID (class_ref, "getLookupListener", "()Lcom/btwiz/library/IDeviceLookupListener;");
				// For the exact type a virtual call is enough. In a subclass, a virtual call made
				// from base.LookupListener would dispatch back into the override through
				// n_GetLookupListener. A nonvirtual call on ThresholdClass runs the Java
				// implementation instead, and its ID is looked up on every call. TransferLocalRef
				// lets the returned wrapper release the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.IDeviceLookupListener> (JNIEnv.CallObjectMethod (Handle, id_getLookupListener), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.IDeviceLookupListener> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLookupListener", "()Lcom/btwiz/library/IDeviceLookupListener;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_match_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		static Delegate GetMatch_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_match_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_match_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Match_Landroid_bluetooth_BluetoothDevice_);
			return cb_match_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Java's match lands here for managed subclasses. p0 is wrapped with DoNotTransfer because
		/// Java keeps ownership of that reference, and the override's bool goes back unchanged.
		/// </summary>
		static bool n_Match_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Btwiz.Library.FindAndCompareListener __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.FindAndCompareListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Match (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_match_Landroid_bluetooth_BluetoothDevice_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='FindAndCompareListener']/method[@name='match' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("match", "(Landroid/bluetooth/BluetoothDevice;)Z", "GetMatch_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe bool Match (global::Android.Bluetooth.BluetoothDevice p0)
		{
			// Uses the same lookup-once and virtual-or-nonvirtual choice as LookupListener, with
			// the result read through the boolean call variants.
			if (id_match_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_match_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "match", "(Landroid/bluetooth/BluetoothDevice;)Z");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_match_Landroid_bluetooth_BluetoothDevice_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "match", "(Landroid/bluetooth/BluetoothDevice;)Z"), __args);
			return __ret;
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
		/// Callback for onDeviceFound. p0 is wrapped without taking ownership, p1 passes through as
		/// a bool, and the override's return value goes back to Java.
		/// </summary>
		static bool n_OnDeviceFound_Landroid_bluetooth_BluetoothDevice_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Btwiz.Library.FindAndCompareListener __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.FindAndCompareListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnDeviceFound (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='FindAndCompareListener']/method[@name='onDeviceFound' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='boolean']]"
		[Register ("onDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Z)Z", "GetOnDeviceFound_Landroid_bluetooth_BluetoothDevice_ZHandler")]
		public virtual unsafe bool OnDeviceFound (global::Android.Bluetooth.BluetoothDevice p0, bool p1)
		{
			if (id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z == IntPtr.Zero)
				id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z = JNIEnv.GetMethodID (class_ref, "onDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Z)Z");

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
		/// Void callback: after wrapping native__this, only p0 is forwarded and nothing is returned
		/// to Java.
		/// </summary>
		static void n_OnDeviceNotFound_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Btwiz.Library.FindAndCompareListener __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.FindAndCompareListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceNotFound (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onDeviceNotFound_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='FindAndCompareListener']/method[@name='onDeviceNotFound' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onDeviceNotFound", "(Z)V", "GetOnDeviceNotFound_ZHandler")]
		public virtual unsafe void OnDeviceNotFound (bool p0)
		{
			if (id_onDeviceNotFound_Z == IntPtr.Zero)
				id_onDeviceNotFound_Z = JNIEnv.GetMethodID (class_ref, "onDeviceNotFound", "(Z)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// onDeviceNotFound has no result, so the same GetType() test picks between
			// CallVoidMethod and CallNonvirtualVoidMethod.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onDeviceNotFound_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDeviceNotFound", "(Z)V"), __args);
		}

	}
}
