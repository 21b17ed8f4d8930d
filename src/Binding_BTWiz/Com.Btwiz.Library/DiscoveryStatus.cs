/*
 * Exposes the Java enum com.btwiz.library.DiscoveryStatus to managed code through three constant
 * properties plus ValueOf and Values. Each constant property reads the Java static field on every
 * access and wraps it, caching only the field ID. ValueOf and Values call the enum's static Java
 * methods through IDs looked up once. The class is sealed and its handle constructor is internal,
 * so instances come only from wrapping Java enum objects, never from creating new Java values.
 */
using System;

using Android.Runtime;

namespace Com.Btwiz.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.btwiz.library']/class[@name='DiscoveryStatus']"
	[global::Android.Runtime.Register ("com/btwiz/library/DiscoveryStatus", DoNotGenerateAcw=true)]
	public sealed partial class DiscoveryStatus : global::Java.Lang.Enum {
		/// <summary>
		/// Cached static field ID, shared by every read of Finished.
		/// </summary>
		static IntPtr FINISHED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.btwiz.library']/class[@name='DiscoveryStatus']/field[@name='FINISHED']"
		[Register ("FINISHED")]
		public static global::Com.Btwiz.Library.DiscoveryStatus Finished {
			get {
				if (FINISHED_jfieldId == IntPtr.Zero)
					FINISHED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FINISHED", "Lcom/btwiz/library/DiscoveryStatus;");
				// GetStaticObjectField returns a local reference, which TransferLocalRef lets the
				// wrapper release. A Java enum constant is a single object, so repeated reads all
				// refer to the same Java instance.
				return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DiscoveryStatus> (JNIEnv.GetStaticObjectField (class_ref, FINISHED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NOT_STARTED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.btwiz.library']/class[@name='DiscoveryStatus']/field[@name='NOT_STARTED']"
		[Register ("NOT_STARTED")]
		public static global::Com.Btwiz.Library.DiscoveryStatus NotStarted {
			get {
				if (NOT_STARTED_jfieldId == IntPtr.Zero)
					NOT_STARTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_STARTED", "Lcom/btwiz/library/DiscoveryStatus;");
				return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DiscoveryStatus> (JNIEnv.GetStaticObjectField (class_ref, NOT_STARTED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr STARTED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.btwiz.library']/class[@name='DiscoveryStatus']/field[@name='STARTED']"
		[Register ("STARTED")]
		public static global::Com.Btwiz.Library.DiscoveryStatus Started {
			get {
				if (STARTED_jfieldId == IntPtr.Zero)
					STARTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STARTED", "Lcom/btwiz/library/DiscoveryStatus;");
				return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DiscoveryStatus> (JNIEnv.GetStaticObjectField (class_ref, STARTED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/btwiz/library/DiscoveryStatus", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DiscoveryStatus); }
		}

		/// <summary>
		/// Internal, so only the binding layer wraps references; no constructor here creates a Java
		/// enum value.
		/// </summary>
		internal DiscoveryStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DiscoveryStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/btwiz/library/DiscoveryStatus;", "")]
		public static unsafe global::Com.Btwiz.Library.DiscoveryStatus ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/btwiz/library/DiscoveryStatus;");
			// Converts the name to a Java string. The Java enum valueOf matches a constant's exact
			// name, for example "STARTED", and throws for any other name.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DiscoveryStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally, so the string reference is released whether valueOf returns or
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DiscoveryStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/btwiz/library/DiscoveryStatus;", "")]
		public static global::Com.Btwiz.Library.DiscoveryStatus[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/btwiz/library/DiscoveryStatus;");
			// values() returns a new Java array. GetArray copies it into a managed array of
			// wrappers, in Java declaration order, and TransferLocalRef releases the Java array
			// reference.
			return (global::Com.Btwiz.Library.DiscoveryStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Btwiz.Library.DiscoveryStatus));
		}
	}
}
