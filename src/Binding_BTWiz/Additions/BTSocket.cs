using System;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    [global::Android.Runtime.Register("com/btwiz/library/BTSocket", DoNotGenerateAcw = true)]
    public class BTSocket : global::Java.Lang.Object
    {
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

        protected BTSocket(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
