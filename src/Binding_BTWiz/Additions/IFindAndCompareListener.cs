/*
 * Lets managed code call a Java object that implements the Java listener interface, and lets Java
 * reach a managed implementation through native callbacks. The constructor checks that the handle
 * is an instance of the interface, then keeps a global reference to the object's runtime class.
 * Each method ID is looked up on that class the first time it is used and then cached. The static
 * handler getters build marshalling delegates once; the n_ methods turn the incoming JNI handles
 * into managed objects and forward to the managed implementation. Dispose frees the class
 * reference before the base disposes the object.
 */
using System;
using Android.Bluetooth;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    public partial interface IFindAndCompareListener
    {
    }

    [global::Android.Runtime.Register("com/btwiz/library/IFindAndCompareListener", DoNotGenerateAcw = true)]
    internal class IFindAndCompareListenerInvoker : global::Java.Lang.Object, IFindAndCompareListener
    {
        /// <summary>
        /// Found once per type and used only by Validate for its instance check; method IDs are
        /// resolved through the per-instance class_ref instead.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/btwiz/library/IFindAndCompareListener");

        /// <summary>
        /// Global reference to the wrapped object's actual class, created in the constructor and
        /// released in Dispose, so method lookups target the concrete class.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(IFindAndCompareListenerInvoker); }
        }

        /// <summary>
        /// Returns the existing managed peer for the handle or makes one; transfer says whether
        /// ownership of the JNI reference passes to it.
        /// </summary>
        public static IFindAndCompareListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IFindAndCompareListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // A wrong object fails here, at construction, with both class names in the message,
            // rather than later at its first method call.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.btwiz.library.IFindAndCompareListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The guard and the zeroing after it keep a second Dispose from deleting the same
            // global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IFindAndCompareListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass gives a local reference, valid only in the current JNI frame; it is
            // promoted to a global one and the local one is freed so it does not fill the local
            // reference table.
            IntPtr local_ref = JNIEnv.GetObjectClass(this.Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_getLookupListener;
        static Delegate GetGetLookupListenerHandler()
        {
            // Created on first request and cached, so later requests reuse the same delegate.
            if (cb_getLookupListener == null)
                cb_getLookupListener = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLookupListener);
            return cb_getLookupListener;
        }

        /// <summary>
        /// DoNotTransfer leaves the caller's reference alone; the listener is returned as a new
        /// local handle for the Java side.
        /// </summary>
        static IntPtr n_GetLookupListener(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IFindAndCompareListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.LookupListener);
        }

        /// <summary>
        /// Zero means the method ID has not been looked up yet.
        /// </summary>
        IntPtr id_getLookupListener;
        public IDeviceLookupListener LookupListener
        {
            get
            {
                if (id_getLookupListener == IntPtr.Zero)
                    id_getLookupListener = JNIEnv.GetMethodID(class_ref, "getLookupListener", "()Lcom/btwiz/library/IDeviceLookupListener;");
                // The returned local reference is owned by GetObject (TransferLocalRef), so no
                // delete is needed here.
                return global::Java.Lang.Object.GetObject<IDeviceLookupListener>(JNIEnv.CallObjectMethod(this.Handle, id_getLookupListener), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_match_Landroid_bluetooth_BluetoothDevice_;
        static Delegate GetMatch_Landroid_bluetooth_BluetoothDevice_Handler()
        {
            if (cb_match_Landroid_bluetooth_BluetoothDevice_ == null)
                cb_match_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_Match_Landroid_bluetooth_BluetoothDevice_);
            return cb_match_Landroid_bluetooth_BluetoothDevice_;
        }

        static bool n_Match_Landroid_bluetooth_BluetoothDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IFindAndCompareListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The device reference belongs to the Java caller's frame, so it is wrapped without
            // taking ownership.
            var p0 = global::Java.Lang.Object.GetObject<BluetoothDevice>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.Match(p0);
        }

        IntPtr id_match_Landroid_bluetooth_BluetoothDevice_;
        public bool Match(BluetoothDevice p0)
        {
            if (id_match_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
                id_match_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID(class_ref, "match", "(Landroid/bluetooth/BluetoothDevice;)Z");
            // The device goes over as a JValue holding its handle; the Java boolean comes back as
            // a bool.
            JValue[] __args = new JValue[] { new JValue(p0) };
            return JNIEnv.CallBooleanMethod(this.Handle, id_match_Landroid_bluetooth_BluetoothDevice_, __args);
        }
    }
}
