/*
 * Wraps a Java BTSocket so C# code can start asynchronous reads and writes on it and close it,
 * each through a JNI call on the wrapped object. The Java class reference and each method ID are
 * looked up on first use and cached in static fields, so later calls skip the lookup. ReadAsync
 * and WriteAsync both give Java a new Java byte array filled from the caller's buffer.
 */
using System;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    [global::Android.Runtime.Register("com/btwiz/library/BTSocket", DoNotGenerateAcw = true)]
    public class BTSocket : global::Java.Lang.Object
    {
        /// <summary>
        /// Global reference to the Java class. It is filled on the first read of class_ref and
        /// shared by all instances.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/btwiz/library/BTSocket", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(BTSocket); }
        }

        /// <summary>
        /// Wraps an existing Java instance; transfer says whether this wrapper takes over the given
        /// reference.
        /// </summary>
        protected BTSocket(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_readAsync_arrayB_Lcom_btwiz_library_IReadListener_;
        [Register("readAsync", "([BLcom/btwiz/library/IReadListener;)V", "")]
        public void ReadAsync(byte[] buffer, IReadListener listener)
        {
            if (id_readAsync_arrayB_Lcom_btwiz_library_IReadListener_ == IntPtr.Zero)
                id_readAsync_arrayB_Lcom_btwiz_library_IReadListener_ = JNIEnv.GetMethodID(class_ref, "readAsync", "([BLcom/btwiz/library/IReadListener;)V");
            // Java reads into its own array; it is kept until the read completes and copied back into buffer then.
            IntPtr local_buffer = JNIEnv.NewArray(buffer);
            // A global reference is taken because the array must outlive this call. A local
            // reference would no longer be valid when the read finishes later.
            IntPtr native_buffer = JNIEnv.NewGlobalRef(local_buffer);
            JNIEnv.DeleteLocalRef(local_buffer);
            var relay = new IReadListenerImplementor(this);
            // Copies the Java array back, then frees the global reference and the relay. It runs
            // before the caller's listener, so buffer already holds the result when OnSuccess or
            // OnError is called.
            void Complete()
            {
                JNIEnv.CopyArray(native_buffer, buffer);
                JNIEnv.DeleteGlobalRef(native_buffer);
                relay.Dispose();
            }
            relay.OnSuccessHandler = (sender, e) => { Complete(); listener.OnSuccess(e.P0); };
            relay.OnErrorHandler = (sender, e) => { Complete(); listener.OnError(e.P0, e.P1); };
            JValue[] __args = new JValue[] { new JValue(native_buffer), new JValue(relay) };
            JNIEnv.CallVoidMethod(this.Handle, id_readAsync_arrayB_Lcom_btwiz_library_IReadListener_, __args);
        }

        static IntPtr id_writeAsync_arrayB_Lcom_btwiz_library_IWriteListener_;
        [Register("writeAsync", "([BLcom/btwiz/library/IWriteListener;)V", "")]
        public void WriteAsync(byte[] buffer, IWriteListener listener)
        {
            if (id_writeAsync_arrayB_Lcom_btwiz_library_IWriteListener_ == IntPtr.Zero)
                id_writeAsync_arrayB_Lcom_btwiz_library_IWriteListener_ = JNIEnv.GetMethodID(class_ref, "writeAsync", "([BLcom/btwiz/library/IWriteListener;)V");
            // The bytes are copied here, so changing buffer after WriteAsync returns does not
            // change the array Java received.
            IntPtr native_buffer = JNIEnv.NewArray(buffer);
            try
            {
                JValue[] __args = new JValue[] { new JValue(native_buffer), new JValue(listener) };
                JNIEnv.CallVoidMethod(this.Handle, id_writeAsync_arrayB_Lcom_btwiz_library_IWriteListener_, __args);
            }
            finally
            {
                // Dropping this local reference does not free the array if the Java side still
                // holds it.
                JNIEnv.DeleteLocalRef(native_buffer);
            }
        }

        static IntPtr id_close;
        [Register("close", "()V", "")]
        public void Close()
        {
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID(class_ref, "close", "()V");
            JNIEnv.CallVoidMethod(this.Handle, id_close);
        }
    }
}
