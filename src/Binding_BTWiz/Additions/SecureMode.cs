/*
 * Exposes a Java enum as a managed class. Insecure and Secure read the enum's static fields, while
 * ValueOf and Values call its static methods. The class reference is found on first use and kept
 * in java_class_handle, and each field and method ID is cached in its own static field after its
 * first lookup. Every access wraps a fresh local reference that is handed to GetObject or
 * GetArray.
 */
using System;
using Android.Runtime;

namespace Com.Btwiz.Library
{
    [global::Android.Runtime.Register("com/btwiz/library/SecureMode", DoNotGenerateAcw = true)]
    public sealed class SecureMode : global::Java.Lang.Enum
    {
        /// <summary>
        /// Zero until Insecure is first read.
        /// </summary>
        static IntPtr INSECURE_jfieldId;
        [Register("INSECURE")]
        public static SecureMode Insecure
        {
            get
            {
                if (INSECURE_jfieldId == IntPtr.Zero)
                    INSECURE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "INSECURE", "Lcom/btwiz/library/SecureMode;");
                // The field value comes back as a local reference, which TransferLocalRef hands to
                // the wrapper.
                return global::Java.Lang.Object.GetObject<SecureMode>(JNIEnv.GetStaticObjectField(class_ref, INSECURE_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr SECURE_jfieldId;
        [Register("SECURE")]
        public static SecureMode Secure
        {
            get
            {
                if (SECURE_jfieldId == IntPtr.Zero)
                    SECURE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "SECURE", "Lcom/btwiz/library/SecureMode;");
                return global::Java.Lang.Object.GetObject<SecureMode>(JNIEnv.GetStaticObjectField(class_ref, SECURE_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            // FindClass looks the class up only while java_class_handle is zero, then stores it
            // there.
            get { return JNIEnv.FindClass("com/btwiz/library/SecureMode", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(SecureMode); }
        }

        /// <summary>
        /// Internal, so instances come only from wrapping existing Java handles.
        /// </summary>
        internal SecureMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_valueOf_Ljava_lang_String_;
        [Register("valueOf", "(Ljava/lang/String;)Lcom/btwiz/library/SecureMode;", "")]
        public static SecureMode ValueOf(string p0)
        {
            if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/btwiz/library/SecureMode;");
            // A Java string is made from the name; the finally block frees it even when the call
            // fails, as Java's valueOf does for a name that matches no constant.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue[] __args = new JValue[] { new JValue(native_p0) };
                return global::Java.Lang.Object.GetObject<SecureMode>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static IntPtr id_values;
        [Register("values", "()[Lcom/btwiz/library/SecureMode;", "")]
        public static SecureMode[] Values()
        {
            if (id_values == IntPtr.Zero)
                id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/btwiz/library/SecureMode;");
            // GetArray takes the returned Java array reference and builds a managed SecureMode[]
            // from it.
            return (SecureMode[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(SecureMode));
        }
    }
}
