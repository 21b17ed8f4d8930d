/*
 * Exposes two static Java methods of com.btwiz.library.PermissionValidator that take an Android
 * Context and return a boolean. Each calls through JNI with a method ID that is looked up once and
 * cached in a static field.
 */
using System;
using Android.Content;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    [global::Android.Runtime.Register("com/btwiz/library/PermissionValidator", DoNotGenerateAcw = true)]
    public class PermissionValidator : global::Java.Lang.Object
    {
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            // The class handle is found on first access and kept in java_class_handle for later
            // calls.
            get { return JNIEnv.FindClass("com/btwiz/library/PermissionValidator", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(PermissionValidator); }
        }

        /// <summary>
        /// This only wraps an existing Java object. No public constructor is offered, so callers
        /// use the static methods.
        /// </summary>
        protected PermissionValidator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_adminPermissionIsSet_Landroid_content_Context_;
        [Register("adminPermissionIsSet", "(Landroid/content/Context;)Z", "")]
        public static bool AdminPermissionIsSet(Context p0)
        {
            // GetStaticMethodID is needed because the Java method is static; the ID is fetched on
            // the first call only.
            if (id_adminPermissionIsSet_Landroid_content_Context_ == IntPtr.Zero)
                id_adminPermissionIsSet_Landroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "adminPermissionIsSet", "(Landroid/content/Context;)Z");
            // The Context is passed as its Java object reference in a one-element argument array
            // matching the (Landroid/content/Context;)Z signature.
            JValue[] __args = new JValue[] { new JValue(p0) };
            return JNIEnv.CallStaticBooleanMethod(class_ref, id_adminPermissionIsSet_Landroid_content_Context_, __args);
        }

        static IntPtr id_basicPermissionIsSet_Landroid_content_Context_;
        [Register("basicPermissionIsSet", "(Landroid/content/Context;)Z", "")]
        public static bool BasicPermissionIsSet(Context p0)
        {
            // basicPermissionIsSet follows the same lazy static lookup and single-Context call as
            // AdminPermissionIsSet.
            if (id_basicPermissionIsSet_Landroid_content_Context_ == IntPtr.Zero)
                id_basicPermissionIsSet_Landroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "basicPermissionIsSet", "(Landroid/content/Context;)Z");
            JValue[] __args = new JValue[] { new JValue(p0) };
            return JNIEnv.CallStaticBooleanMethod(class_ref, id_basicPermissionIsSet_Landroid_content_Context_, __args);
        }
    }
}
