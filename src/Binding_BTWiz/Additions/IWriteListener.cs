/*
 * Lets managed code call onError and onSuccess on a Java object that implements
 * com.btwiz.library.IWriteListener, and supplies static callbacks that route those Java calls to a
 * managed implementation. Here onError carries only the IOException, and onSuccess takes no
 * arguments. Construction validates the handle and holds a global reference to the object's
 * runtime class, against which each method ID is resolved lazily. Dispose frees that reference.
 */
using System;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    public partial interface IWriteListener
    {
    }

    [global::Android.Runtime.Register("com/btwiz/library/IWriteListener", DoNotGenerateAcw = true)]
    internal class IWriteListenerInvoker : global::Java.Lang.Object, IWriteListener
    {
        /// <summary>
        /// This serves only the instance-of check in Validate.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/btwiz/library/IWriteListener");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(IWriteListenerInvoker); }
        }

        public static IWriteListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IWriteListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // This is evaluated in the base-constructor argument, so a mismatched handle fails
            // with InvalidCastException before the wrapper is built.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.btwiz.library.IWriteListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // class_ref is reset to zero so that a repeated Dispose does not free the global
            // reference again.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IWriteListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass hands back a local reference that would expire with the current JNI
            // frame, so a global copy is kept and the local one is deleted.
            IntPtr local_ref = JNIEnv.GetObjectClass(this.Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_onError_Ljava_io_IOException_;
        static Delegate GetOnError_Ljava_io_IOException_Handler()
        {
            if (cb_onError_Ljava_io_IOException_ == null)
                cb_onError_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnError_Ljava_io_IOException_);
            return cb_onError_Ljava_io_IOException_;
        }

        static void n_OnError_Ljava_io_IOException_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // The Java listener and the exception handle are both mapped to their managed peers
            // without taking ownership before the managed OnError runs.
            var __this = global::Java.Lang.Object.GetObject<IWriteListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IOException>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnError(p0);
        }

        IntPtr id_onError_Ljava_io_IOException_;
        public void OnError(global::Java.IO.IOException p0)
        {
            if (id_onError_Ljava_io_IOException_ == IntPtr.Zero)
                id_onError_Ljava_io_IOException_ = JNIEnv.GetMethodID(class_ref, "onError", "(Ljava/io/IOException;)V");
            JValue[] __args = new JValue[] { new JValue(p0) };
            JNIEnv.CallVoidMethod(this.Handle, id_onError_Ljava_io_IOException_, __args);
        }

        static Delegate cb_onSuccess;
        static Delegate GetOnSuccessHandler()
        {
            if (cb_onSuccess == null)
                cb_onSuccess = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnSuccess);
            return cb_onSuccess;
        }

        static void n_OnSuccess(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IWriteListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess();
        }

        IntPtr id_onSuccess;
        public void OnSuccess()
        {
            // The method ID depends on class_ref, so it is cached per instance. onSuccess has no
            // arguments, so no JValue array is built.
            if (id_onSuccess == IntPtr.Zero)
                id_onSuccess = JNIEnv.GetMethodID(class_ref, "onSuccess", "()V");
            JNIEnv.CallVoidMethod(this.Handle, id_onSuccess);
        }
    }
}
