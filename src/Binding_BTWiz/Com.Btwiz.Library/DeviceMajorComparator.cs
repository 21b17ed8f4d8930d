/*
 * Wraps a Java object of class com.btwiz.library.DeviceMajorComparator so managed code can create
 * it, read and write its two Java instance fields, ask whether a BluetoothDevice matches, and get
 * preset instances from its static factory methods. Every member goes through JNI. The class
 * reference is found once through class_ref, and each field or method ID is looked up on first use
 * and then kept in a static IntPtr. Constructors create a Java object and bind its handle, while
 * the protected handle constructor wraps a Java object that already exists. Match can be entered
 * from either side: managed callers call Match, and Java reaches a managed override through the
 * registered n_Match callback.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Com.Btwiz.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']"
	[global::Android.Runtime.Register ("com/btwiz/library/DeviceMajorComparator", DoNotGenerateAcw=true)]
	public partial class DeviceMajorComparator : global::Java.Lang.Object, global::Com.Btwiz.Library.IDeviceComparator {
		/// <summary>
		/// Cached JNI field ID for the int field majorDeviceClass. Zero means it has not been
		/// looked up yet; both accessors fill it on first use.
		/// </summary>
		static IntPtr majorDeviceClass_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/field[@name='majorDeviceClass']"
		[Register ("majorDeviceClass")]
		public int MajorDeviceClass {
			get {
				if (majorDeviceClass_jfieldId == IntPtr.Zero)
					majorDeviceClass_jfieldId = JNIEnv.GetFieldID (class_ref, "majorDeviceClass", "I");
				// Reads the Java field from the object on every access, so a change made on the
				// Java side shows up at once. Only the field ID is kept on the managed side.
				return JNIEnv.GetIntField (Handle, majorDeviceClass_jfieldId);
			}
			set {
				if (majorDeviceClass_jfieldId == IntPtr.Zero)
					majorDeviceClass_jfieldId = JNIEnv.GetFieldID (class_ref, "majorDeviceClass", "I");
				// Writes straight through to the Java object; the property has no managed backing
				// store.
				JNIEnv.SetField (Handle, majorDeviceClass_jfieldId, value);
			}
		}

		static IntPtr name_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/field[@name='name']"
		[Register ("name")]
		public string Name {
			get {
				if (name_jfieldId == IntPtr.Zero)
					name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
				// GetObjectField returns a local reference to the Java string. With
				// TransferLocalRef, GetString converts it to a managed string and releases that
				// reference, so repeated reads do not pile up local references.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, name_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (name_jfieldId == IntPtr.Zero)
					name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Ljava/lang/String;");
				// Copies the value into a new Java string local reference, which is needed only
				// for the SetField call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, name_jfieldId, native_value);
				} finally {
					// The finally block frees the local reference even when SetField throws; after
					// a successful write, the Java field itself keeps the string reachable.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNIEnv.FindClass fills this through ref on the first lookup, and later reads of
		/// class_ref reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/btwiz/library/DeviceMajorComparator", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds. Match compares GetType() with ThresholdType to choose
		/// its call path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceMajorComparator); }
		}

		/// <summary>
		/// Wraps an existing Java object, such as those returned by the static factories; transfer
		/// says whether the wrapper takes over the given reference.
		/// </summary>
		protected DeviceMajorComparator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the String constructor, filled only on the path that builds the exact
		/// DeviceMajorComparator type.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/constructor[@name='DeviceMajorComparator' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DeviceMajorComparator (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so a nonzero handle here means a Java instance is
			// already bound, and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string must stay alive through both StartCreateInstance and
			// FinishCreateInstance, so the try block covers both paths.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Arguments are placed on the stack, so the pointer is valid only inside this
				// constructor; this is why the constructor is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass needs a Java object of its own Java-side class. So the
				// type-based overloads take the signature string, and this class's cached
				// constructor ID is not used.
				if (GetType () != typeof (DeviceMajorComparator)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split: StartCreateInstance allocates, and SetHandle binds the
					// handle before FinishCreateInstance runs the Java constructor. Any call back
					// into managed code during that constructor therefore finds this wrapper
					// already mapped.
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				// Only the exact type reaches this point, so the ID found on class_ref is valid to
				// cache for every later call.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// Runs on success and on failure; once construction returns, the local string
				// reference is no longer needed.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the (int, String) constructor, looked up only when the exact type is built.
		/// </summary>
		static IntPtr id_ctor_ILjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/constructor[@name='DeviceMajorComparator' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe DeviceMajorComparator (int p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots in signature order: the int is passed by value, and the string as its
				// local reference.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () != typeof (DeviceMajorComparator)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(ILjava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(ILjava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_ILjava_lang_String_ == IntPtr.Zero)
					id_ctor_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILjava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_ILjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILjava_lang_String_, __args);
			} finally {
				// Frees the string reference on every path, including the early return for
				// subclasses.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached ID of the int-only constructor. With no string argument there is no local
		/// reference to free, so this constructor has no try/finally.
		/// </summary>
		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/constructor[@name='DeviceMajorComparator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe DeviceMajorComparator (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () != typeof (DeviceMajorComparator)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(I)V", __args);
				return;
			}

			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
		}

		/// <summary>
		/// Each static factory follows one pattern: look up the static method ID once, call the
		/// Java static method of the same name on class_ref, and wrap the returned reference as a
		/// DeviceMajorComparator.
		/// </summary>
		static IntPtr id_anyDevice;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='anyDevice' and count(parameter)=0]"
		[Register ("anyDevice", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator AnyDevice ()
		{
			if (id_anyDevice == IntPtr.Zero)
				id_anyDevice = JNIEnv.GetStaticMethodID (class_ref, "anyDevice", "()Lcom/btwiz/library/DeviceMajorComparator;");
			// TransferLocalRef lets GetObject release the returned local reference once it is
			// wrapped. Every call runs the Java method again; only the method ID is cached.
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_anyDevice), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_audioVideo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='audioVideo' and count(parameter)=0]"
		[Register ("audioVideo", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator AudioVideo ()
		{
			if (id_audioVideo == IntPtr.Zero)
				id_audioVideo = JNIEnv.GetStaticMethodID (class_ref, "audioVideo", "()Lcom/btwiz/library/DeviceMajorComparator;");
			// Same pattern as AnyDevice; only the Java method name differs.
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_audioVideo), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_computer;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='computer' and count(parameter)=0]"
		[Register ("computer", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Computer ()
		{
			if (id_computer == IntPtr.Zero)
				id_computer = JNIEnv.GetStaticMethodID (class_ref, "computer", "()Lcom/btwiz/library/DeviceMajorComparator;");
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_computer), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_health;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='health' and count(parameter)=0]"
		[Register ("health", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Health ()
		{
			if (id_health == IntPtr.Zero)
				id_health = JNIEnv.GetStaticMethodID (class_ref, "health", "()Lcom/btwiz/library/DeviceMajorComparator;");
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_health), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_imaging;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='imaging' and count(parameter)=0]"
		[Register ("imaging", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Imaging ()
		{
			if (id_imaging == IntPtr.Zero)
				id_imaging = JNIEnv.GetStaticMethodID (class_ref, "imaging", "()Lcom/btwiz/library/DeviceMajorComparator;");
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_imaging), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the Java-to-managed match callback. It is created once and held in a static
		/// field, so it stays reachable while Java may call it.
		/// </summary>
		static Delegate cb_match_Landroid_bluetooth_BluetoothDevice_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Match names this connector. The runtime calls it when a
		/// managed subclass overrides Match and needs a native method to bind, and it returns the
		/// same cached delegate each time.
		/// </summary>
		static Delegate GetMatch_Landroid_bluetooth_BluetoothDevice_Handler ()
		{
			if (cb_match_Landroid_bluetooth_BluetoothDevice_ == null)
				cb_match_Landroid_bluetooth_BluetoothDevice_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Match_Landroid_bluetooth_BluetoothDevice_);
			return cb_match_Landroid_bluetooth_BluetoothDevice_;
		}

		/// <summary>
		/// Entry point from Java. The first argument is the JNI environment, the second the Java
		/// object, and the third the BluetoothDevice argument.
		/// </summary>
		static bool n_Match_Landroid_bluetooth_BluetoothDevice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because these references belong to the Java caller for the
			// length of the call, so the wrappers must not release them.
			global::Com.Btwiz.Library.DeviceMajorComparator __this = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override of Match runs. If that override calls
			// base.Match, control returns to Java along the non-virtual path in Match.
			bool __ret = __this.Match (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for match, used only when the object is exactly this type.
		/// </summary>
		static IntPtr id_match_Landroid_bluetooth_BluetoothDevice_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='match' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("match", "(Landroid/bluetooth/BluetoothDevice;)Z", "GetMatch_Landroid_bluetooth_BluetoothDevice_Handler")]
		public virtual unsafe bool Match (global::Android.Bluetooth.BluetoothDevice p0)
		{
			if (id_match_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_match_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetMethodID (class_ref, "match", "(Landroid/bluetooth/BluetoothDevice;)Z");
			JValue* __args = stackalloc JValue [1];
			// The device is passed as its Java handle in the single argument slot.
			__args [0] = new JValue (p0);
			bool __ret;
			// For the exact bound type, match is called virtually and Java picks the
			// implementation. A subclass takes the else branch, which calls the Java class's own
			// match non-virtually; a virtual call there would go back through n_Match to the
			// managed override and recurse. The else branch looks up its method ID on every call.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_match_Landroid_bluetooth_BluetoothDevice_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "match", "(Landroid/bluetooth/BluetoothDevice;)Z"), __args);
			return __ret;
		}

		static IntPtr id_misc;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='misc' and count(parameter)=0]"
		[Register ("misc", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Misc ()
		{
			if (id_misc == IntPtr.Zero)
				id_misc = JNIEnv.GetStaticMethodID (class_ref, "misc", "()Lcom/btwiz/library/DeviceMajorComparator;");
			// Same factory pattern; the result is whatever the Java static misc method returns,
			// wrapped.
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_misc), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_networking;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='networking' and count(parameter)=0]"
		[Register ("networking", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Networking ()
		{
			if (id_networking == IntPtr.Zero)
				id_networking = JNIEnv.GetStaticMethodID (class_ref, "networking", "()Lcom/btwiz/library/DeviceMajorComparator;");
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_networking), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_peripheral;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='peripheral' and count(parameter)=0]"
		[Register ("peripheral", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Peripheral ()
		{
			if (id_peripheral == IntPtr.Zero)
				id_peripheral = JNIEnv.GetStaticMethodID (class_ref, "peripheral", "()Lcom/btwiz/library/DeviceMajorComparator;");
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_peripheral), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_phone;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='phone' and count(parameter)=0]"
		[Register ("phone", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Phone ()
		{
			if (id_phone == IntPtr.Zero)
				id_phone = JNIEnv.GetStaticMethodID (class_ref, "phone", "()Lcom/btwiz/library/DeviceMajorComparator;");
			// Same factory pattern, calling the Java static phone method.
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_phone), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_toy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='toy' and count(parameter)=0]"
		[Register ("toy", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Toy ()
		{
			if (id_toy == IntPtr.Zero)
				id_toy = JNIEnv.GetStaticMethodID (class_ref, "toy", "()Lcom/btwiz/library/DeviceMajorComparator;");
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_toy), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_uncategorized;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='uncategorized' and count(parameter)=0]"
		[Register ("uncategorized", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Uncategorized ()
		{
			if (id_uncategorized == IntPtr.Zero)
				id_uncategorized = JNIEnv.GetStaticMethodID (class_ref, "uncategorized", "()Lcom/btwiz/library/DeviceMajorComparator;");
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_uncategorized), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_wearable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='DeviceMajorComparator']/method[@name='wearable' and count(parameter)=0]"
		[Register ("wearable", "()Lcom/btwiz/library/DeviceMajorComparator;", "")]
		public static global::Com.Btwiz.Library.DeviceMajorComparator Wearable ()
		{
			if (id_wearable == IntPtr.Zero)
				id_wearable = JNIEnv.GetStaticMethodID (class_ref, "wearable", "()Lcom/btwiz/library/DeviceMajorComparator;");
			// Last factory. Like the others, it holds no state beyond its cached method ID.
			return global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.DeviceMajorComparator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_wearable), JniHandleOwnership.TransferLocalRef);
		}
	}
}
