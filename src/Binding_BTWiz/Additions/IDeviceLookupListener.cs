/*
 * Lets C# code call onDeviceFound and onDeviceNotFound on a Java lookup listener, and carries the
 * same two calls from Java to a C# listener. The constructor rejects a handle that is not an
 * instance of the listener interface. It then holds a global reference to the object's concrete
 * class. Method IDs are found in that class on first use and kept per instance.
 */
using System;
using Android.Bluetooth;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    [global::Android.Runtime.Register("com/btwiz/library/IDeviceLookupListener", DoNotGenerateAcw = true)]
    internal class IDeviceLookupListenerInvoker : global::Java.Lang.Object, IDeviceLookupListener
    {
        static IntPtr java_class_ref = JNIEnv.FindClass("com/btwiz/library/IDeviceLookupListener");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(IDeviceLookupListenerInvoker); }
        }

        public static IDeviceLookupListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDeviceLookupListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.btwiz.library.IDeviceLookupListener"));
            return handle;
        }

        /// <summary>
        /// First releases this instance's class reference and zeroes it, so repeated Dispose calls
        /// do not free it again. Then it lets the base release the object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IDeviceLookupListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(this.Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z;
        /// <summary>
        /// The cached delegate takes the JNI env, this, the device handle and the flag, and returns
        /// a bool, matching the shape of onDeviceFound.
        /// </summary>
        static Delegate GetOnDeviceFound_Landroid_bluetooth_BluetoothDevice_ZHandler()
        {
            if (cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z == null)
                cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool, bool>)n_OnDeviceFound_Landroid_bluetooth_BluetoothDevice_Z);
            return cb_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z;
        }

        /// <summary>
        /// The device handle is wrapped with DoNotTransfer because it belongs to the Java caller's
        /// frame. The flag arrives as a plain bool, and the C# listener's answer is returned to
        /// Java unchanged.
        /// </summary>
        static bool n_OnDeviceFound_Landroid_bluetooth_BluetoothDevice_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            var __this = global::Java.Lang.Object.GetObject<IDeviceLookupListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BluetoothDevice>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.OnDeviceFound(p0, p1);
        }

        IntPtr id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z;
        /// <summary>
        /// Both arguments go to Java in a JValue array, with the device passed as its handle. The
        /// result is the boolean that the Java method returns.
        /// </summary>
        public bool OnDeviceFound(BluetoothDevice p0, bool p1)
        {
            if (id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z == IntPtr.Zero)
                id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z = JNIEnv.GetMethodID(class_ref, "onDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Z)Z");
            JValue[] __args = new JValue[] { new JValue(p0), new JValue(p1) };
            return JNIEnv.CallBooleanMethod(this.Handle, id_onDeviceFound_Landroid_bluetooth_BluetoothDevice_Z, __args);
        }

        static Delegate cb_onDeviceNotFound_Z;
        static Delegate GetOnDeviceNotFound_ZHandler()
        {
            if (cb_onDeviceNotFound_Z == null)
                cb_onDeviceNotFound_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_OnDeviceNotFound_Z);
            return cb_onDeviceNotFound_Z;
        }

        /// <summary>
        /// Java calls this for onDeviceNotFound. Only the this handle needs wrapping, since the
        /// single argument is a bool.
        /// </summary>
        static void n_OnDeviceNotFound_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IDeviceLookupListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnDeviceNotFound(p0);
        }

        IntPtr id_onDeviceNotFound_Z;
        public void OnDeviceNotFound(bool p0)
        {
            if (id_onDeviceNotFound_Z == IntPtr.Zero)
                id_onDeviceNotFound_Z = JNIEnv.GetMethodID(class_ref, "onDeviceNotFound", "(Z)V");
            JValue[] __args = new JValue[] { new JValue(p0) };
            JNIEnv.CallVoidMethod(this.Handle, id_onDeviceNotFound_Z, __args);
        }
    }
}
