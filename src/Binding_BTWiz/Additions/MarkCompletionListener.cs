/*
 * Managed wrapper for the Java class com.btwiz.library.MarkCompletionListener, a
 * java.lang.Runnable that also exposes blockUntilCompletion and discoveryHasCompleted. Each public
 * method calls its Java method through JNI. Each also has a static n_ callback and a handler
 * getter named in its Register attribute, so that Java calls on a managed subclass reach the C#
 * override. The Java class reference and all method IDs are looked up lazily and held in static
 * fields shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    [global::Android.Runtime.Register("com/btwiz/library/MarkCompletionListener", DoNotGenerateAcw = true)]
    public class MarkCompletionListener : global::Java.Lang.Object, global::Java.Lang.IRunnable
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            // FindClass with the ref field looks the class up on first access and reuses the
            // stored handle afterwards.
            get { return JNIEnv.FindClass("com/btwiz/library/MarkCompletionListener", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(MarkCompletionListener); }
        }

        /// <summary>
        /// This is used when wrapping a Java object that already exists; no Java constructor is
        /// run.
        /// </summary>
        protected MarkCompletionListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor;
        [Register(".ctor", "()V", "")]
        public MarkCompletionListener() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java peer already exists, so no second Java object is
            // created.
            if (this.Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from the subclass's own Java type
            // so that Java calls to overridden methods route back to managed code. SetHandle binds
            // that object to this wrapper before FinishCreateInstance runs the no-argument
            // constructor.
            if (GetType() != typeof(MarkCompletionListener))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(this.Handle, "()V");
                return;
            }

            // For a plain MarkCompletionListener, the Java class is instantiated directly through
            // its cached no-argument <init> method.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(this.Handle, class_ref, id_ctor);
        }

        static Delegate cb_blockUntilCompletion;
        static Delegate GetBlockUntilCompletionHandler()
        {
            if (cb_blockUntilCompletion == null)
                cb_blockUntilCompletion = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_BlockUntilCompletion);
            return cb_blockUntilCompletion;
        }

        /// <summary>
        /// This is the entry point from Java. It finds the managed peer for the Java this without
        /// taking ownership of the handle, then calls the possibly overridden managed method.
        /// </summary>
        static void n_BlockUntilCompletion(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MarkCompletionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BlockUntilCompletion();
        }

        static IntPtr id_blockUntilCompletion;
        [Register("blockUntilCompletion", "()V", "GetBlockUntilCompletionHandler")]
        public virtual void BlockUntilCompletion()
        {
            if (id_blockUntilCompletion == IntPtr.Zero)
                id_blockUntilCompletion = JNIEnv.GetMethodID(class_ref, "blockUntilCompletion", "()V");

            // When the object is exactly this type, a virtual call is made. For a subclass, the
            // call is nonvirtual on the Java base class, so an override that calls
            // base.BlockUntilCompletion runs the Java implementation instead of dispatching back
            // into itself. That branch resolves its method ID on every call.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(this.Handle, id_blockUntilCompletion);
            else
                JNIEnv.CallNonvirtualVoidMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "blockUntilCompletion", "()V"));
        }

        static Delegate cb_discoveryHasCompleted;
        static Delegate GetDiscoveryHasCompletedHandler()
        {
            if (cb_discoveryHasCompleted == null)
                cb_discoveryHasCompleted = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_DiscoveryHasCompleted);
            return cb_discoveryHasCompleted;
        }

        static bool n_DiscoveryHasCompleted(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MarkCompletionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DiscoveryHasCompleted();
        }

        static IntPtr id_discoveryHasCompleted;
        [Register("discoveryHasCompleted", "()Z", "GetDiscoveryHasCompletedHandler")]
        public virtual bool DiscoveryHasCompleted()
        {
            if (id_discoveryHasCompleted == IntPtr.Zero)
                id_discoveryHasCompleted = JNIEnv.GetMethodID(class_ref, "discoveryHasCompleted", "()Z");

            // This uses the same dispatch choice as BlockUntilCompletion, and the Java boolean
            // result is returned unchanged.
            if (GetType() == ThresholdType)
                return JNIEnv.CallBooleanMethod(this.Handle, id_discoveryHasCompleted);
            return JNIEnv.CallNonvirtualBooleanMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "discoveryHasCompleted", "()Z"));
        }

        static Delegate cb_run;
        static Delegate GetRunHandler()
        {
            if (cb_run == null)
                cb_run = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Run);
            return cb_run;
        }

        static void n_Run(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MarkCompletionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Run();
        }

        static IntPtr id_run;
        [Register("run", "()V", "GetRunHandler")]
        public virtual void Run()
        {
            if (id_run == IntPtr.Zero)
                id_run = JNIEnv.GetMethodID(class_ref, "run", "()V");

            // Run follows the same virtual-or-nonvirtual rule, so Java code holding this object as
            // a Runnable still reaches a managed override through n_Run.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(this.Handle, id_run);
            else
                JNIEnv.CallNonvirtualVoidMethod(this.Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "run", "()V"));
        }
    }
}
