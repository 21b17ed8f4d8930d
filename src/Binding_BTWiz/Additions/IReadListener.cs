/*
 * Wraps a Java object that implements com.btwiz.library.IReadListener so managed code can call its
 * onError and onSuccess methods through JNI, and supplies static callbacks that send Java calls on
 * to a managed implementation. The constructor checks the handle's type and then keeps a global
 * reference to the object's runtime class. Each instance method resolves its JNI method ID against
 * that class on first use and caches it. Dispose releases the class reference before the base
 * wrapper is torn down.
 */
using System;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    public partial interface IReadListener
    {
    }

    [global::Android.Runtime.Register("com/btwiz/library/IReadListener", DoNotGenerateAcw = true)]
    internal class IReadListenerInvoker : global::Java.Lang.Object, IReadListener
    {
        /// <summary>
        /// This is looked up once, when the type is first used, and serves only the instance-of
        /// check in Validate; method lookups use the per-object class_ref instead.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/btwiz/library/IReadListener");

        IntPtr class_ref;

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(IReadListenerInvoker); }
        }

        public static IReadListener GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IReadListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // This runs inside the constructor's base call, so a handle of the wrong Java type
            // throws InvalidCastException before any wrapper takes it over.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.btwiz.library.IReadListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing after the delete makes a second Dispose skip it instead of releasing the
            // same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IReadListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The object's runtime class, which may be a concrete implementing class, is promoted
            // to a global reference so it stays valid after the current JNI frame; the local
            // reference is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(this.Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_onError_ILjava_io_IOException_;
        static Delegate GetOnError_ILjava_io_IOException_Handler()
        {
            if (cb_onError_ILjava_io_IOException_ == null)
                cb_onError_ILjava_io_IOException_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr>)n_OnError_ILjava_io_IOException_);
            return cb_onError_ILjava_io_IOException_;
        }

        static void n_OnError_ILjava_io_IOException_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            // Java calls this with raw handles. Both the listener and the exception are looked up
            // as managed peers without taking ownership, and the call then goes to the managed
            // OnError.
            var __this = global::Java.Lang.Object.GetObject<IReadListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Java.IO.IOException>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnError(p0, p1);
        }

        IntPtr id_onError_ILjava_io_IOException_;
        public void OnError(int p0, global::Java.IO.IOException p1)
        {
            // The ID is cached per instance, not statically, because it is resolved against this
            // object's own runtime class.
            if (id_onError_ILjava_io_IOException_ == IntPtr.Zero)
                id_onError_ILjava_io_IOException_ = JNIEnv.GetMethodID(class_ref, "onError", "(ILjava/io/IOException;)V");
            JValue[] __args = new JValue[] { new JValue(p0), new JValue(p1) };
            JNIEnv.CallVoidMethod(this.Handle, id_onError_ILjava_io_IOException_, __args);
        }

        static Delegate cb_onSuccess_I;
        static Delegate GetOnSuccess_IHandler()
        {
            if (cb_onSuccess_I == null)
                cb_onSuccess_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnSuccess_I);
            return cb_onSuccess_I;
        }

        static void n_OnSuccess_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IReadListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess(p0);
        }

        IntPtr id_onSuccess_I;
        public void OnSuccess(int p0)
        {
            if (id_onSuccess_I == IntPtr.Zero)
                id_onSuccess_I = JNIEnv.GetMethodID(class_ref, "onSuccess", "(I)V");
            JValue[] __args = new JValue[] { new JValue(p0) };
            JNIEnv.CallVoidMethod(this.Handle, id_onSuccess_I, __args);
        }
    }
}
