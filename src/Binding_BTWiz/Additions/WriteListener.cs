/*
 * Turns Java write listener callbacks into C# events, like the read listener. Here OnError carries
 * only the IOException, and OnSuccess raises a plain EventHandler with new EventArgs. Each handler
 * is copied before it is checked, and __IsEmpty reports when neither handler is set.
 */
using System;
using Android.Runtime;
using Java.IO;

namespace Com.Btwiz.Library
{
    public class WriteListenerErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The IOException exactly as OnError received it.
        /// </summary>
        IOException p0;
        public WriteListenerErrorEventArgs(IOException p0)
        {
            this.p0 = p0;
        }
        public IOException P0 { get { return p0; } }
    }

    [global::Android.Runtime.Register("mono/com/btwiz/library/IWriteListenerImplementor")]
    internal sealed class IWriteListenerImplementor : global::Java.Lang.Object, global::Com.Btwiz.Library.IWriteListener
    {

        object sender;

        public EventHandler<WriteListenerErrorEventArgs> OnErrorHandler;
        public EventHandler OnSuccessHandler;

        /// <summary>
        /// Builds the Java peer with its no-argument constructor and finishes it after the managed
        /// object holds the handle.
        /// </summary>
        public IWriteListenerImplementor(object sender) :
            base(JNIEnv.StartCreateInstance("mono/com/btwiz/library/IWriteListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(this.Handle, "()V");
            this.sender = sender;
        }

        public void OnError(global::Java.IO.IOException p0)
        {
            var __h = OnErrorHandler;
            if (__h != null)
                __h(sender, new WriteListenerErrorEventArgs(p0));
        }

        public void OnSuccess()
        {
            var __h = OnSuccessHandler;
            if (__h != null)
                __h(sender, new EventArgs());
        }

        internal static bool __IsEmpty(IWriteListenerImplementor value)
        {
            // True only when both handlers are null.
            return value.OnErrorHandler == null && value.OnSuccessHandler == null;
        }
    }
}
