/*
 * Wraps the Java exception class com.btwiz.library.DeviceNotSupportBluetooth as a
 * Java.Lang.Exception, so managed code can create it or catch it when Java throws it. Only a
 * no-argument constructor is bound, and it uses the same two-step
 * StartCreateInstance/FinishCreateInstance creation as the other wrappers.
 */
using System;

using Android.Runtime;

namespace Com.Btwiz.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceNotSupportBluetooth']"
	[global::Android.Runtime.Register ("com/btwiz/library/DeviceNotSupportBluetooth", DoNotGenerateAcw=true)]
	public partial class DeviceNotSupportBluetooth : global::Java.Lang.Exception {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/btwiz/library/DeviceNotSupportBluetooth", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceNotSupportBluetooth); }
		}

		/// <summary>
		/// Wraps an existing Java exception reference, such as one thrown on the Java side that
		/// surfaces in managed code.
		/// </summary>
		protected DeviceNotSupportBluetooth (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceNotSupportBluetooth']/constructor[@name='DeviceNotSupportBluetooth' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DeviceNotSupportBluetooth () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already bound, so nothing new is created.
			if (Handle != IntPtr.Zero)
				return;

			// With no arguments, neither path holds a local reference, so there is nothing to free
			// and no try/finally.
			if (GetType () != typeof (DeviceNotSupportBluetooth)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
	}
}
