/*
 * Turns Java read listener callbacks into C# events. The implementor is a Java-visible object:
 * OnError and OnSuccess each raise a managed handler, passing the stored sender and event args
 * that carry the callback's values. __IsEmpty tells its owner when neither handler is set.
 */
using System;
using Android.Runtime;
using Java.IO;

namespace Com.Btwiz.Library
{
    /// <summary>
    /// Holds the integer and IOException exactly as OnError received them.
    /// </summary>
    public class ReadListenerErrorEventArgs : EventArgs
    {
        int p0;
        IOException p1;
        public ReadListenerErrorEventArgs(int p0, IOException p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }
        public int P0 { get { return p0; } }
        public IOException P1 { get { return p1; } }
    }

    public class SuccessEventArgs : EventArgs
    {
        int p0;
        public SuccessEventArgs(int p0)
        {
            this.p0 = p0;
        }
        public int P0 { get { return p0; } }
    }

    [global::Android.Runtime.Register("mono/com/btwiz/library/IReadListenerImplementor")]
    internal sealed class IReadListenerImplementor : global::Java.Lang.Object, global::Com.Btwiz.Library.IReadListener
    {

        object sender;

        public System.EventHandler<ReadListenerErrorEventArgs> OnErrorHandler;
        public System.EventHandler<SuccessEventArgs> OnSuccessHandler;

        /// <summary>
        /// The Java peer is started with its no-argument constructor, and FinishCreateInstance
        /// completes it once the managed object holds the handle.
        /// </summary>
        public IReadListenerImplementor(object sender) :
            base(JNIEnv.StartCreateInstance("mono/com/btwiz/library/IReadListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(this.Handle, "()V");
            this.sender = sender;
        }

        public void OnError(int p0, global::Java.IO.IOException p1)
        {
            // Copying the handler first means an unsubscribe between the check and the call cannot
            // cause a null call.
            var __h = OnErrorHandler;
            if (__h != null)
                __h(sender, new ReadListenerErrorEventArgs(p0, p1));
        }

        public void OnSuccess(int p0)
        {
            var __h = OnSuccessHandler;
            if (__h != null)
                __h(sender, new SuccessEventArgs(p0));
        }

        /// <summary>
        /// True only when both handlers are null.
        /// </summary>
        internal static bool __IsEmpty(IReadListenerImplementor value)
        {
            return value.OnErrorHandler == null && value.OnSuccessHandler == null;
        }
    }
}
