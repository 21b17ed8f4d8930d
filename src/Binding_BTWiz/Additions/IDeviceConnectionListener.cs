/*
 * Lets C# code call onConnectSuccess and onConnectionError on a Java listener object, and routes
 * the same calls from Java to a C# listener through the n_ methods. Construction first checks that
 * the handle is an instance of the listener interface before the base stores it. It then holds a
 * global reference to the object's concrete class. Each method ID is resolved against that class
 * on first call and cached per instance, and Dispose releases the class reference before the base
 * drops the object.
 */
using System;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    [global::Android.Runtime.Register("com/btwiz/library/IDeviceConnectionListener", DoNotGenerateAcw = true)]
    internal class IDeviceConnectionListenerInvoker : global::Java.Lang.Object, IDeviceConnectionListener
    {
        /// <summary>
        /// Global reference to the interface class. It is taken once when the type is initialised
        /// and used only by Validate.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/btwiz/library/IDeviceConnectionListener");

        /// <summary>
        /// Global reference to the concrete class of the wrapped object. It is owned by this
        /// instance and released in Dispose.
        /// </summary>
        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(IDeviceConnectionListenerInvoker); }
        }

        public static IDeviceConnectionListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDeviceConnectionListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.btwiz.library.IDeviceConnectionListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// GetObjectClass returns a local reference, which is valid only in the current JNI frame.
        /// So it is promoted to a global one and the local one is deleted.
        /// </summary>
        public IDeviceConnectionListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(this.Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_onConnectSuccess_Lcom_btwiz_library_BTSocket_;
        /// <summary>
        /// Creates the delegate for n_OnConnectSuccess on first request and hands back the same one
        /// afterwards.
        /// </summary>
        static Delegate GetOnConnectSuccess_Lcom_btwiz_library_BTSocket_Handler()
        {
            if (cb_onConnectSuccess_Lcom_btwiz_library_BTSocket_ == null)
                cb_onConnectSuccess_Lcom_btwiz_library_BTSocket_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnConnectSuccess_Lcom_btwiz_library_BTSocket_);
            return cb_onConnectSuccess_Lcom_btwiz_library_BTSocket_;
        }

        /// <summary>
        /// Called from Java with the raw JNI env, this and socket handles. The handles are not
        /// taken over, and the socket is wrapped as a BTSocket before the C# listener gets it.
        /// </summary>
        static void n_OnConnectSuccess_Lcom_btwiz_library_BTSocket_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IDeviceConnectionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BTSocket>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnConnectSuccess(p0);
        }

        IntPtr id_onConnectSuccess_Lcom_btwiz_library_BTSocket_;
        public void OnConnectSuccess(BTSocket p0)
        {
            if (id_onConnectSuccess_Lcom_btwiz_library_BTSocket_ == IntPtr.Zero)
                id_onConnectSuccess_Lcom_btwiz_library_BTSocket_ = JNIEnv.GetMethodID(class_ref, "onConnectSuccess", "(Lcom/btwiz/library/BTSocket;)V");
            JValue[] __args = new JValue[] { new JValue(p0) };
            JNIEnv.CallVoidMethod(this.Handle, id_onConnectSuccess_Lcom_btwiz_library_BTSocket_, __args);
        }

        static Delegate cb_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_;
        static Delegate GetOnConnectionError_Ljava_lang_Exception_Ljava_lang_String_Handler()
        {
            if (cb_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_ == null)
                cb_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnConnectionError_Ljava_lang_Exception_Ljava_lang_String_);
            return cb_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_;
        }

        /// <summary>
        /// GetString copies the Java string into a C# string. DoNotTransfer leaves the string's
        /// reference to the calling Java frame.
        /// </summary>
        static void n_OnConnectionError_Ljava_lang_Exception_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<IDeviceConnectionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnConnectionError(p0, p1);
        }

        IntPtr id_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_;
        public void OnConnectionError(global::Java.Lang.Exception p0, string p1)
        {
            if (id_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_ == IntPtr.Zero)
                id_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onConnectionError", "(Ljava/lang/Exception;Ljava/lang/String;)V");
            // The C# string becomes a new Java string whose local reference lives only for this
            // call. It is deleted in finally, even if the Java method throws.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JValue[] __args = new JValue[] { new JValue(p0), new JValue(native_p1) };
                JNIEnv.CallVoidMethod(this.Handle, id_onConnectionError_Ljava_lang_Exception_Ljava_lang_String_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }
    }
}
