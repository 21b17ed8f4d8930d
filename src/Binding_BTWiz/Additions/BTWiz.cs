/*
 * Exposes the Java class com.btwiz.library.BTWiz to C# as a set of static members, and each member
 * forwards to the matching Java static method through JNI. Every member follows the same path:
 * resolve the class through class_ref, look up and cache a method ID on first use, pack the
 * arguments into a stack-allocated JValue array, make the call, and wrap any returned local
 * reference as a managed object, collection or array. The only managed state is the cached class
 * handle and one cached method ID per Java signature. The wrappers add no argument checks and
 * enforce no order of calls; each call goes straight to Java.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Runtime;
using Android.Bluetooth;
using Java.Lang;
using Java.Util;

namespace Com.Btwiz.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']"
	[Register ("com/btwiz/library/BTWiz", DoNotGenerateAcw=true)]
	public class BTWiz : Java.Lang.Object
	{
		/// <summary>
		/// Cached reference to the Java class. It stays IntPtr.Zero until class_ref is first read,
		/// and then JNIEnv.FindClass stores the handle here through its ref parameter.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every member reads this before resolving a method ID. Because java_class_handle is
		/// passed by ref, the class lookup runs once and later reads return the stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/btwiz/library/BTWiz", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding wraps. The base uses it
		/// with ThresholdType when dispatching calls on wrapped instances.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. A managed subclass would report a different
		/// runtime type than this one.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BTWiz); }
		}

		/// <summary>
		/// The runtime calls this when a Java BTWiz reference has to be wrapped, and transfer says
		/// whether the wrapper takes over the given JNI reference. There is no public constructor,
		/// so managed code reaches the class only through its static members.
		/// </summary>
		protected BTWiz (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each of these holds the JNI method ID of one property getter. It is IntPtr.Zero until
		/// that getter first runs, and a method ID stays valid for as long as its class is loaded.
		/// </summary>
		static IntPtr id_getAllDiscoveredDevices;
		static IntPtr id_getAppUUID;
		static IntPtr id_getBTServerSocket;
		static IntPtr id_getBluetoothAdapter;
		static IntPtr id_getDiscoveryStatus;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='getBluetoothAdapter' and count(parameter)=0]"
		public static Android.Bluetooth.BluetoothAdapter BluetoothAdapter 
		{
			// Binds the getter to the Java method getBluetoothAdapter with the signature
			// "()Landroid/bluetooth/BluetoothAdapter;", meaning no parameters and a
			// BluetoothAdapter result.
			[Register ("getBluetoothAdapter", "()Landroid/bluetooth/BluetoothAdapter;", "GetGetBluetoothAdapterHandler")]
			get {
				// Lazy lookup keyed on IntPtr.Zero. The check and the assignment are not locked,
				// so concurrent first calls may each do the lookup, and each stores the same ID.
				if (id_getBluetoothAdapter == IntPtr.Zero)
					id_getBluetoothAdapter = JNIEnv.GetStaticMethodID (class_ref, "getBluetoothAdapter", "()Landroid/bluetooth/BluetoothAdapter;");
				// CallStaticObjectMethod returns a local reference. TransferLocalRef hands
				// ownership of it to GetObject, which wraps it and releases the local reference,
				// so no DeleteLocalRef follows. A null Java result comes back as null.
				return Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothAdapter> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBluetoothAdapter), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='getAppUUID' and count(parameter)=0]"
		public static Java.Util.UUID AppUUID 
		{
			// The signature "()Ljava/util/UUID;" returns a java.util.UUID, which surfaces as the
			// Java.Util.UUID binding type rather than System.Guid.
			[Register ("getAppUUID", "()Ljava/util/UUID;", "GetGetAppUUIDHandler")]
			get {
				if (id_getAppUUID == IntPtr.Zero)
					id_getAppUUID = JNIEnv.GetStaticMethodID (class_ref, "getAppUUID", "()Ljava/util/UUID;");
				// Only the method ID is cached here, never the UUID itself, so each read of
				// AppUUID makes a fresh Java call and returns a new wrapper.
				return Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppUUID), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='getBTServerSocket' and count(parameter)=0]"
		public static Android.Bluetooth.BluetoothServerSocket BTServerSocket 
		{
			// The getter maps to getBTServerSocket and returns the platform BluetoothServerSocket
			// type.
			[Register ("getBTServerSocket", "()Landroid/bluetooth/BluetoothServerSocket;", "GetGetBTServerSocketHandler")]
			get {
				if (id_getBTServerSocket == IntPtr.Zero)
					id_getBTServerSocket = JNIEnv.GetStaticMethodID (class_ref, "getBTServerSocket", "()Landroid/bluetooth/BluetoothServerSocket;");
				// No value is cached on the managed side, so every read reflects what the Java
				// getter returns at that moment, including null.
				return Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothServerSocket> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBTServerSocket), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='getDiscoveryStatus' and count(parameter)=0]"
		public static Com.Btwiz.Library.DiscoveryStatus DiscoveryStatus 
		{
			// The return type is the library's own Java class DiscoveryStatus, wrapped by its
			// managed binding Com.Btwiz.Library.DiscoveryStatus.
			[Register ("getDiscoveryStatus", "()Lcom/btwiz/library/DiscoveryStatus;", "GetGetDiscoveryStatusHandler")]
			get {
				if (id_getDiscoveryStatus == IntPtr.Zero)
					id_getDiscoveryStatus = JNIEnv.GetStaticMethodID (class_ref, "getDiscoveryStatus", "()Lcom/btwiz/library/DiscoveryStatus;");
				// GetObject wraps the returned reference as the DiscoveryStatus binding type under
				// the same local-reference transfer as the other getters.
				return Java.Lang.Object.GetObject<Com.Btwiz.Library.DiscoveryStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDiscoveryStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='getAllDiscoveredDevices' and count(parameter)=0]"
		public static IList<Android.Bluetooth.BluetoothDevice> AllDiscoveredDevices 
		{
			// The Java signature declares a java.util.ArrayList result, which the getter exposes
			// as IList<BluetoothDevice>.
			[Register ("getAllDiscoveredDevices", "()Ljava/util/ArrayList;", "GetGetAllDiscoveredDevicesHandler")]
			get {
				if (id_getAllDiscoveredDevices == IntPtr.Zero)
					id_getAllDiscoveredDevices = JNIEnv.GetStaticMethodID (class_ref, "getAllDiscoveredDevices", "()Ljava/util/ArrayList;");
				// JavaList.FromJniHandle wraps the returned ArrayList reference as a typed IList
				// and takes ownership of the local reference through TransferLocalRef.
				return Android.Runtime.JavaList<Android.Bluetooth.BluetoothDevice>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAllDiscoveredDevices), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each method ID field name carries the JNI parameter signature, so overloads of the same
		/// Java method keep separate IDs, because JNI resolves an ID per name and signature pair.
		/// </summary>
		static IntPtr id_acceptConnection_Lcom_btwiz_library_IAcceptListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='acceptConnection' and count(parameter)=1]"
		[Register ("acceptConnection", "(Lcom/btwiz/library/IAcceptListener;)Z", "")]
		public static unsafe bool AcceptConnection (Com.Btwiz.Library.IAcceptListener listener)
		{
			// Same lazy pattern as the getters: the ID is resolved against class_ref on the first
			// call and reused afterwards.
			if (id_acceptConnection_Lcom_btwiz_library_IAcceptListener_ == IntPtr.Zero)
				id_acceptConnection_Lcom_btwiz_library_IAcceptListener_ = JNIEnv.GetStaticMethodID (class_ref, "acceptConnection", "(Lcom/btwiz/library/IAcceptListener;)Z");
			// One JValue slot per Java parameter. A stackalloc buffer is enough because JNI only
			// reads the arguments during the call.
			JValue* __args = stackalloc JValue [1];
			// JValue built from a bound object carries that object's JNI handle, so the listener
			// has to be a Java-bound object, for example a managed class deriving from
			// Java.Lang.Object that implements IAcceptListener.
			__args [0] = new JValue (listener);
			// The trailing "Z" in the signature is a Java boolean, which CallStaticBooleanMethod
			// returns as a C# bool. A Java exception raised by the call surfaces as a managed
			// exception here.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_acceptConnection_Lcom_btwiz_library_IAcceptListener_, __args);
		}

		/// <summary>
		/// Method ID for cancelDiscovery with the signature "(Landroid/content/Context;)V": one
		/// Context parameter and a void result.
		/// </summary>
		static IntPtr id_cancelDiscovery_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='cancelDiscovery' and count(parameter)=1]"
		[Register ("cancelDiscovery", "(Landroid/content/Context;)V", "")]
		public static unsafe void CancelDiscovery (Android.Content.Context context)
		{
			if (id_cancelDiscovery_Landroid_content_Context_ == IntPtr.Zero)
				id_cancelDiscovery_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "cancelDiscovery", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			// The Android Context goes to Java as its JNI handle, so the same Context object the
			// caller holds is the one the Java method receives.
			__args [0] = new JValue (context);
			// The void call returns nothing, so the only observable result is a side effect or an
			// exception.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_cancelDiscovery_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method ID for cleanup, which also takes only a Context.
		/// </summary>
		static IntPtr id_cleanup_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='cleanup' and count(parameter)=1]"
		[Register ("cleanup", "(Landroid/content/Context;)V", "")]
		public static unsafe void Cleanup (Android.Content.Context context)
		{
			if (id_cleanup_Landroid_content_Context_ == IntPtr.Zero)
				id_cleanup_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "cleanup", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// Forwards the call with no managed work before or after it.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_cleanup_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method ID for the no-argument closeAllOpenSockets.
		/// </summary>
		static IntPtr id_closeAllOpenSockets;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='closeAllOpenSockets' and count(parameter)=0]"
		[Register ("closeAllOpenSockets", "()V", "")]
		public static void CloseAllOpenSockets ()
		{
			// With no parameters there is no JValue buffer, which is why this method, unlike the
			// ones with arguments, is not declared unsafe.
			if (id_closeAllOpenSockets == IntPtr.Zero)
				id_closeAllOpenSockets = JNIEnv.GetStaticMethodID (class_ref, "closeAllOpenSockets", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_closeAllOpenSockets);
		}

		/// <summary>
		/// Signature "(ILandroid/bluetooth/BluetoothProfile;)V": an int followed by a
		/// BluetoothProfile, with a void result.
		/// </summary>
		static IntPtr id_closeProfileProxy_ILandroid_bluetooth_BluetoothProfile_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='closeProfileProxy' and count(parameter)=2]"
		[Register ("closeProfileProxy", "(ILandroid/bluetooth/BluetoothProfile;)V", "")]
		public static unsafe void CloseProfileProxy (int profile, Android.Bluetooth.IBluetoothProfile proxy)
		{
			if (id_closeProfileProxy_ILandroid_bluetooth_BluetoothProfile_ == IntPtr.Zero)
				id_closeProfileProxy_ILandroid_bluetooth_BluetoothProfile_ = JNIEnv.GetStaticMethodID (class_ref, "closeProfileProxy", "(ILandroid/bluetooth/BluetoothProfile;)V");
			// Two slots, filled in the signature's order. Slot 0 takes the "I" int and slot 1
			// takes the BluetoothProfile, so swapping them would pass values of the wrong types.
			JValue* __args = stackalloc JValue [2];
			// The profile int goes to Java as a jint exactly as given, with no range or value
			// check on the managed side.
			__args [0] = new JValue (profile);
			// The proxy is passed as the handle of the IBluetoothProfile binding object.
			__args [1] = new JValue (proxy);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_closeProfileProxy_ILandroid_bluetooth_BluetoothProfile_, __args);
		}

		/// <summary>
		/// Method ID for the three-argument overload of connectAsClientAsync. It is kept apart from
		/// the five-argument one below.
		/// </summary>
		static IntPtr id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='connectAsClientAsync' and count(parameter)=3]"
		[Register ("connectAsClientAsync", "(Landroid/content/Context;Landroid/bluetooth/BluetoothDevice;Lcom/btwiz/library/IDeviceConnectionListener;)V", "")]
		public static unsafe void ConnectAsClientAsync (Android.Content.Context context, Android.Bluetooth.BluetoothDevice device, Com.Btwiz.Library.IDeviceConnectionListener listener)
		{
			if (id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_ == IntPtr.Zero)
				id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_ = JNIEnv.GetStaticMethodID (class_ref, "connectAsClientAsync", "(Landroid/content/Context;Landroid/bluetooth/BluetoothDevice;Lcom/btwiz/library/IDeviceConnectionListener;)V");
			// Context, device and listener fill slots 0 to 2 in the order the JNI signature lists
			// them.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (device);
			__args [2] = new JValue (listener);
			// The call returns void. The name suggests the connection outcome is reported through
			// the listener rather than returned here.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_, __args);
		}

		/// <summary>
		/// Method ID for the five-argument overload, which adds SecureMode and UUID to the
		/// parameters of the shorter one.
		/// </summary>
		static IntPtr id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_Lcom_btwiz_library_SecureMode_Ljava_util_UUID_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='connectAsClientAsync' and count(parameter)=5]"
		[Register ("connectAsClientAsync", "(Landroid/content/Context;Landroid/bluetooth/BluetoothDevice;Lcom/btwiz/library/IDeviceConnectionListener;Lcom/btwiz/library/SecureMode;Ljava/util/UUID;)V", "")]
		public static unsafe void ConnectAsClientAsync (Android.Content.Context context, Android.Bluetooth.BluetoothDevice device, Com.Btwiz.Library.IDeviceConnectionListener listener, Com.Btwiz.Library.SecureMode secureMode, Java.Util.UUID uuid)
		{
			if (id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_Lcom_btwiz_library_SecureMode_Ljava_util_UUID_ == IntPtr.Zero)
				id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_Lcom_btwiz_library_SecureMode_Ljava_util_UUID_ = JNIEnv.GetStaticMethodID (class_ref, "connectAsClientAsync", "(Landroid/content/Context;Landroid/bluetooth/BluetoothDevice;Lcom/btwiz/library/IDeviceConnectionListener;Lcom/btwiz/library/SecureMode;Ljava/util/UUID;)V");
			// Five slots, matching the five types in the signature string from left to right.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (context);
			__args [1] = new JValue (device);
			__args [2] = new JValue (listener);
			// SecureMode is a Java class in the signature ("Lcom/btwiz/library/SecureMode;"), so
			// it is passed as an object handle, not as an integer.
			__args [3] = new JValue (secureMode);
			// The UUID is passed as its Java.Util.UUID handle in the last slot.
			__args [4] = new JValue (uuid);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_connectAsClientAsync_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_Lcom_btwiz_library_IDeviceConnectionListener_Lcom_btwiz_library_SecureMode_Ljava_util_UUID_, __args);
		}

		/// <summary>
		/// Method ID for createBTServerSocket, which takes a Java String and a SecureMode.
		/// </summary>
		static IntPtr id_createBTServerSocket_Ljava_lang_String_Lcom_btwiz_library_SecureMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='createBTServerSocket' and count(parameter)=2]"
		[Register ("createBTServerSocket", "(Ljava/lang/String;Lcom/btwiz/library/SecureMode;)V", "")]
		public static unsafe void CreateBTServerSocket (string name, Com.Btwiz.Library.SecureMode secureMode)
		{
			if (id_createBTServerSocket_Ljava_lang_String_Lcom_btwiz_library_SecureMode_ == IntPtr.Zero)
				id_createBTServerSocket_Ljava_lang_String_Lcom_btwiz_library_SecureMode_ = JNIEnv.GetStaticMethodID (class_ref, "createBTServerSocket", "(Ljava/lang/String;Lcom/btwiz/library/SecureMode;)V");
			// A managed string cannot be passed directly, so NewString creates a Java string and
			// returns a local reference that this method then owns.
			IntPtr native_name = JNIEnv.NewString (name);
			// The try block guarantees the string's local reference is released even if the Java
			// call throws.
			try {
				JValue* __args = stackalloc JValue [2];
				// The raw string handle goes in slot 0, matching "Ljava/lang/String;" as the first
				// parameter.
				__args [0] = new JValue (native_name);
				__args [1] = new JValue (secureMode);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_createBTServerSocket_Ljava_lang_String_Lcom_btwiz_library_SecureMode_, __args);
			} finally {
				// The Java string was only needed for the call. Deleting it keeps repeated calls
				// from filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Method ID for createRfcommSocketViaReflection. It takes a BluetoothDevice and returns a
		/// BluetoothSocket.
		/// </summary>
		static IntPtr id_createRfcommSocketViaReflection_Landroid_bluetooth_BluetoothDevice_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='createRfcommSocketViaReflection' and count(parameter)=1]"
		[Register ("createRfcommSocketViaReflection", "(Landroid/bluetooth/BluetoothDevice;)Landroid/bluetooth/BluetoothSocket;", "")]
		protected static unsafe Android.Bluetooth.BluetoothSocket CreateRfcommSocketViaReflection (Android.Bluetooth.BluetoothDevice device)
		{
			if (id_createRfcommSocketViaReflection_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_createRfcommSocketViaReflection_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetStaticMethodID (class_ref, "createRfcommSocketViaReflection", "(Landroid/bluetooth/BluetoothDevice;)Landroid/bluetooth/BluetoothSocket;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device);
			// The returned socket reference is wrapped as a BluetoothSocket and ownership of the
			// local reference passes to the wrapper.
			return Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothSocket> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createRfcommSocketViaReflection_Landroid_bluetooth_BluetoothDevice_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for deviceAlreadyInList. It takes one device and returns a boolean.
		/// </summary>
		static IntPtr id_deviceAlreadyInList_Landroid_bluetooth_BluetoothDevice_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='deviceAlreadyInList' and count(parameter)=1]"
		[Register ("deviceAlreadyInList", "(Landroid/bluetooth/BluetoothDevice;)Z", "")]
		protected static unsafe bool DeviceAlreadyInList (Android.Bluetooth.BluetoothDevice device)
		{
			if (id_deviceAlreadyInList_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_deviceAlreadyInList_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetStaticMethodID (class_ref, "deviceAlreadyInList", "(Landroid/bluetooth/BluetoothDevice;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device);
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_deviceAlreadyInList_Landroid_bluetooth_BluetoothDevice_, __args);
		}

		/// <summary>
		/// Method ID for discoverBTDeviceAsync. It takes a Context, a device comparator and a
		/// lookup listener, and returns a boolean.
		/// </summary>
		static IntPtr id_discoverBTDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='discoverBTDeviceAsync' and count(parameter)=3]"
		[Register ("discoverBTDeviceAsync", "(Landroid/content/Context;Lcom/btwiz/library/IDeviceComparator;Lcom/btwiz/library/IDeviceLookupListener;)Z", "")]
		public static unsafe bool DiscoverBTDeviceAsync (Android.Content.Context context, Com.Btwiz.Library.IDeviceComparator comparator, Com.Btwiz.Library.IDeviceLookupListener listener)
		{
			if (id_discoverBTDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_ == IntPtr.Zero)
				id_discoverBTDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_ = JNIEnv.GetStaticMethodID (class_ref, "discoverBTDeviceAsync", "(Landroid/content/Context;Lcom/btwiz/library/IDeviceComparator;Lcom/btwiz/library/IDeviceLookupListener;)Z");
			// Three slots: the context, then the comparator and the listener, each passed as the
			// handle of its bound object.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (comparator);
			__args [2] = new JValue (listener);
			// The boolean comes back right away from the Java call, even though the name marks the
			// operation as asynchronous.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_discoverBTDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_, __args);
		}

		/// <summary>
		/// Method ID for the no-argument overload of enableBTDiscoverabilityIntent.
		/// </summary>
		static IntPtr id_enableBTDiscoverabilityIntent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='enableBTDiscoverabilityIntent' and count(parameter)=0]"
		[Register ("enableBTDiscoverabilityIntent", "()Landroid/content/Intent;", "")]
		public static Android.Content.Intent EnableBTDiscoverabilityIntent ()
		{
			if (id_enableBTDiscoverabilityIntent == IntPtr.Zero)
				id_enableBTDiscoverabilityIntent = JNIEnv.GetStaticMethodID (class_ref, "enableBTDiscoverabilityIntent", "()Landroid/content/Intent;");
			// Returns a wrapped Android Intent. The wrapper only builds and returns it and does
			// not start any activity itself.
			return Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_enableBTDiscoverabilityIntent), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Separate method ID for the "(I)" overload, because it has a different JNI signature from
		/// the no-argument one.
		/// </summary>
		static IntPtr id_enableBTDiscoverabilityIntent_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='enableBTDiscoverabilityIntent' and count(parameter)=1]"
		[Register ("enableBTDiscoverabilityIntent", "(I)Landroid/content/Intent;", "")]
		public static unsafe Android.Content.Intent EnableBTDiscoverabilityIntent (int duration)
		{
			if (id_enableBTDiscoverabilityIntent_I == IntPtr.Zero)
				id_enableBTDiscoverabilityIntent_I = JNIEnv.GetStaticMethodID (class_ref, "enableBTDiscoverabilityIntent", "(I)Landroid/content/Intent;");
			JValue* __args = stackalloc JValue [1];
			// The duration goes to Java as a jint with no check here. For example, 300 is sent as
			// 300 and a negative value is sent unchanged.
			__args [0] = new JValue (duration);
			return Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_enableBTDiscoverabilityIntent_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for enableBTDiscoverabilityIntentForEver, which takes no arguments and returns
		/// an Intent.
		/// </summary>
		static IntPtr id_enableBTDiscoverabilityIntentForEver;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='enableBTDiscoverabilityIntentForEver' and count(parameter)=0]"
		[Register ("enableBTDiscoverabilityIntentForEver", "()Landroid/content/Intent;", "")]
		public static Android.Content.Intent EnableBTDiscoverabilityIntentForEver ()
		{
			if (id_enableBTDiscoverabilityIntentForEver == IntPtr.Zero)
				id_enableBTDiscoverabilityIntentForEver = JNIEnv.GetStaticMethodID (class_ref, "enableBTDiscoverabilityIntentForEver", "()Landroid/content/Intent;");
			return Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_enableBTDiscoverabilityIntentForEver), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for enableBTIntent, which takes no arguments and returns an Intent.
		/// </summary>
		static IntPtr id_enableBTIntent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='enableBTIntent' and count(parameter)=0]"
		[Register ("enableBTIntent", "()Landroid/content/Intent;", "")]
		public static Android.Content.Intent EnableBTIntent ()
		{
			if (id_enableBTIntent == IntPtr.Zero)
				id_enableBTIntent = JNIEnv.GetStaticMethodID (class_ref, "enableBTIntent", "()Landroid/content/Intent;");
			// Same wrapping as the other Intent methods: a new managed Intent around the returned
			// local reference.
			return Java.Lang.Object.GetObject<Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_enableBTIntent), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for findBondedDevice. It takes a Context and a comparator and returns a single
		/// BluetoothDevice.
		/// </summary>
		static IntPtr id_findBondedDevice_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='findBondedDevice' and count(parameter)=2]"
		[Register ("findBondedDevice", "(Landroid/content/Context;Lcom/btwiz/library/IDeviceComparator;)Landroid/bluetooth/BluetoothDevice;", "")]
		public static unsafe Android.Bluetooth.BluetoothDevice FindBondedDevice (Android.Content.Context context, Com.Btwiz.Library.IDeviceComparator comparator)
		{
			if (id_findBondedDevice_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_ == IntPtr.Zero)
				id_findBondedDevice_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_ = JNIEnv.GetStaticMethodID (class_ref, "findBondedDevice", "(Landroid/content/Context;Lcom/btwiz/library/IDeviceComparator;)Landroid/bluetooth/BluetoothDevice;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (comparator);
			// The result is wrapped as a BluetoothDevice. When the Java method returns null, so
			// does this method.
			return Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothDevice> (JNIEnv.CallStaticObjectMethod  (class_ref, id_findBondedDevice_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for getAllBondedDevices, whose Java result is a java.util.Set.
		/// </summary>
		static IntPtr id_getAllBondedDevices_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='getAllBondedDevices' and count(parameter)=1]"
		[Register ("getAllBondedDevices", "(Landroid/content/Context;)Ljava/util/Set;", "")]
		public static unsafe ICollection<Android.Bluetooth.BluetoothDevice> GetAllBondedDevices (Android.Content.Context context)
		{
			if (id_getAllBondedDevices_Landroid_content_Context_ == IntPtr.Zero)
				id_getAllBondedDevices_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getAllBondedDevices", "(Landroid/content/Context;)Ljava/util/Set;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// JavaSet.FromJniHandle exposes the returned Java Set as an
			// ICollection<BluetoothDevice> and takes ownership of its local reference.
			return Android.Runtime.JavaSet<Android.Bluetooth.BluetoothDevice>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAllBondedDevices_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The return part "[Ljava/util/UUID;" is a Java array of UUID objects, not a collection.
		/// </summary>
		static IntPtr id_getSupportedUuids_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='getSupportedUuids' and count(parameter)=2]"
		[Register ("getSupportedUuids", "(Landroid/content/Context;Landroid/bluetooth/BluetoothDevice;)[Ljava/util/UUID;", "")]
		public static unsafe Java.Util.UUID[] GetSupportedUuids (Android.Content.Context context, Android.Bluetooth.BluetoothDevice device)
		{
			if (id_getSupportedUuids_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_ == IntPtr.Zero)
				id_getSupportedUuids_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_ = JNIEnv.GetStaticMethodID (class_ref, "getSupportedUuids", "(Landroid/content/Context;Landroid/bluetooth/BluetoothDevice;)[Ljava/util/UUID;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (device);
			// JNIEnv.GetArray turns the Java array into a managed array using
			// typeof(Java.Util.UUID) as the element type, and the cast gives it the declared
			// UUID[] type.
			return (Java.Util.UUID[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSupportedUuids_Landroid_content_Context_Landroid_bluetooth_BluetoothDevice_, __args), JniHandleOwnership.TransferLocalRef, typeof (Java.Util.UUID));
		}

		/// <summary>
		/// Method ID for init, which takes a single Context.
		/// </summary>
		static IntPtr id_init_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='init' and count(parameter)=1]"
		[Register ("init", "(Landroid/content/Context;)V", "")]
		public static unsafe void Init (Android.Content.Context context)
		{
			if (id_init_Landroid_content_Context_ == IntPtr.Zero)
				id_init_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// Forwarded without any managed check on the context.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_init_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method ID for isEnabled. It takes a Context and returns a boolean.
		/// </summary>
		static IntPtr id_isEnabled_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='isEnabled' and count(parameter)=1]"
		[Register ("isEnabled", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsEnabled (Android.Content.Context context)
		{
			if (id_isEnabled_Landroid_content_Context_ == IntPtr.Zero)
				id_isEnabled_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isEnabled", "(Landroid/content/Context;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// Returns the Java boolean directly as a C# bool.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isEnabled_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method ID for the two-argument listenForConnectionsAsync, which takes a name and an
		/// accept listener.
		/// </summary>
		static IntPtr id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='listenForConnectionsAsync' and count(parameter)=2]"
		[Register ("listenForConnectionsAsync", "(Ljava/lang/String;Lcom/btwiz/library/IAcceptListener;)V", "")]
		public static unsafe void ListenForConnectionsAsync (string name, Com.Btwiz.Library.IAcceptListener listener)
		{
			if (id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_ == IntPtr.Zero)
				id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_ = JNIEnv.GetStaticMethodID (class_ref, "listenForConnectionsAsync", "(Ljava/lang/String;Lcom/btwiz/library/IAcceptListener;)V");
			// Same string handling as CreateBTServerSocket: a Java string is made from name and
			// released in the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_name);
				__args [1] = new JValue (listener);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_, __args);
			} finally {
				// Runs whether or not the Java call throws, so the local reference never outlives
				// this method.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Method ID for the three-argument overload, which adds a SecureMode after the listener.
		/// </summary>
		static IntPtr id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_Lcom_btwiz_library_SecureMode_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='listenForConnectionsAsync' and count(parameter)=3]"
		[Register ("listenForConnectionsAsync", "(Ljava/lang/String;Lcom/btwiz/library/IAcceptListener;Lcom/btwiz/library/SecureMode;)V", "")]
		public static unsafe void ListenForConnectionsAsync (string name, Com.Btwiz.Library.IAcceptListener listener, Com.Btwiz.Library.SecureMode secureMode)
		{
			if (id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_Lcom_btwiz_library_SecureMode_ == IntPtr.Zero)
				id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_Lcom_btwiz_library_SecureMode_ = JNIEnv.GetStaticMethodID (class_ref, "listenForConnectionsAsync", "(Ljava/lang/String;Lcom/btwiz/library/IAcceptListener;Lcom/btwiz/library/SecureMode;)V");
			// The name string is converted again for this overload; nothing is shared with the
			// two-argument version.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_name);
				__args [1] = new JValue (listener);
				// SecureMode fills slot 2, matching its position as the last type in the
				// signature.
				__args [2] = new JValue (secureMode);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_listenForConnectionsAsync_Ljava_lang_String_Lcom_btwiz_library_IAcceptListener_Lcom_btwiz_library_SecureMode_, __args);
			} finally {
				// Releases the Java string created for this call.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// The signature ends in "Z", so the fourth parameter, discover, is a Java boolean.
		/// </summary>
		static IntPtr id_lookupDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='lookupDeviceAsync' and count(parameter)=4]"
		[Register ("lookupDeviceAsync", "(Landroid/content/Context;Lcom/btwiz/library/IDeviceComparator;Lcom/btwiz/library/IDeviceLookupListener;Z)V", "")]
		public static unsafe void LookupDeviceAsync (Android.Content.Context context, Com.Btwiz.Library.IDeviceComparator comparator, Com.Btwiz.Library.IDeviceLookupListener listener, bool discover)
		{
			if (id_lookupDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_Z == IntPtr.Zero)
				id_lookupDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_Z = JNIEnv.GetStaticMethodID (class_ref, "lookupDeviceAsync", "(Landroid/content/Context;Lcom/btwiz/library/IDeviceComparator;Lcom/btwiz/library/IDeviceLookupListener;Z)V");
			// Four slots: context, comparator, listener and the boolean flag, in signature order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (context);
			__args [1] = new JValue (comparator);
			__args [2] = new JValue (listener);
			// JValue(bool) converts the C# bool into the JNI boolean form the signature expects.
			__args [3] = new JValue (discover);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_lookupDeviceAsync_Landroid_content_Context_Lcom_btwiz_library_IDeviceComparator_Lcom_btwiz_library_IDeviceLookupListener_Z, __args);
		}

		/// <summary>
		/// Method ID for markConnecting, which takes a single boolean.
		/// </summary>
		static IntPtr id_markConnecting_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='markConnecting' and count(parameter)=1]"
		[Register ("markConnecting", "(Z)V", "")]
		public static unsafe void MarkConnecting (bool connecting)
		{
			if (id_markConnecting_Z == IntPtr.Zero)
				id_markConnecting_Z = JNIEnv.GetStaticMethodID (class_ref, "markConnecting", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (connecting);
			// Forwards the flag as given.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_markConnecting_Z, __args);
		}

		/// <summary>
		/// Method ID for registerForCleanup, which takes the library's own BTSocket type.
		/// </summary>
		static IntPtr id_registerForCleanup_Lcom_btwiz_library_BTSocket_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='registerForCleanup' and count(parameter)=1]"
		[Register ("registerForCleanup", "(Lcom/btwiz/library/BTSocket;)V", "")]
		public static unsafe void RegisterForCleanup (Com.Btwiz.Library.BTSocket socket)
		{
			if (id_registerForCleanup_Lcom_btwiz_library_BTSocket_ == IntPtr.Zero)
				id_registerForCleanup_Lcom_btwiz_library_BTSocket_ = JNIEnv.GetStaticMethodID (class_ref, "registerForCleanup", "(Lcom/btwiz/library/BTSocket;)V");
			JValue* __args = stackalloc JValue [1];
			// The BTSocket binding is passed as its Java handle.
			__args [0] = new JValue (socket);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_registerForCleanup_Lcom_btwiz_library_BTSocket_, __args);
		}

		/// <summary>
		/// Method ID for setAutoOpenSocketStreams, which takes a single boolean.
		/// </summary>
		static IntPtr id_setAutoOpenSocketStreams_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='setAutoOpenSocketStreams' and count(parameter)=1]"
		[Register ("setAutoOpenSocketStreams", "(Z)V", "")]
		public static unsafe void SetAutoOpenSocketStreams (bool autoOpen)
		{
			if (id_setAutoOpenSocketStreams_Z == IntPtr.Zero)
				id_setAutoOpenSocketStreams_Z = JNIEnv.GetStaticMethodID (class_ref, "setAutoOpenSocketStreams", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (autoOpen);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setAutoOpenSocketStreams_Z, __args);
		}

		/// <summary>
		/// Method ID for setProtectAgainstDuplicates, which takes a single boolean.
		/// </summary>
		static IntPtr id_setProtectAgainstDuplicates_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='setProtectAgainstDuplicates' and count(parameter)=1]"
		[Register ("setProtectAgainstDuplicates", "(Z)V", "")]
		public static unsafe void SetProtectAgainstDuplicates (bool protect)
		{
			if (id_setProtectAgainstDuplicates_Z == IntPtr.Zero)
				id_setProtectAgainstDuplicates_Z = JNIEnv.GetStaticMethodID (class_ref, "setProtectAgainstDuplicates", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (protect);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setProtectAgainstDuplicates_Z, __args);
		}

		/// <summary>
		/// Method ID for setUuid, which takes a java.util.UUID.
		/// </summary>
		static IntPtr id_setUuid_Ljava_util_UUID_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='setUuid' and count(parameter)=1]"
		[Register ("setUuid", "(Ljava/util/UUID;)V", "")]
		public static unsafe void SetUuid (Java.Util.UUID uuid)
		{
			if (id_setUuid_Ljava_util_UUID_ == IntPtr.Zero)
				id_setUuid_Ljava_util_UUID_ = JNIEnv.GetStaticMethodID (class_ref, "setUuid", "(Ljava/util/UUID;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (uuid);
			// The UUID is passed by handle as a Java.Util.UUID binding object.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setUuid_Ljava_util_UUID_, __args);
		}

		/// <summary>
		/// Method ID for the no-argument setUuidToSPP. Like the other parameterless calls, it uses
		/// the overload without an argument buffer.
		/// </summary>
		static IntPtr id_setUuidToSPP;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='setUuidToSPP' and count(parameter)=0]"
		[Register ("setUuidToSPP", "()V", "")]
		public static void SetUuidToSPP ()
		{
			if (id_setUuidToSPP == IntPtr.Zero)
				id_setUuidToSPP = JNIEnv.GetStaticMethodID (class_ref, "setUuidToSPP", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setUuidToSPP);
		}

		/// <summary>
		/// Method ID for the one-argument startDiscoveryAsync. Three overloads share this Java
		/// name, and each keeps its own ID.
		/// </summary>
		static IntPtr id_startDiscoveryAsync_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='startDiscoveryAsync' and count(parameter)=1]"
		[Register ("startDiscoveryAsync", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool StartDiscoveryAsync (Android.Content.Context context)
		{
			if (id_startDiscoveryAsync_Landroid_content_Context_ == IntPtr.Zero)
				id_startDiscoveryAsync_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "startDiscoveryAsync", "(Landroid/content/Context;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// Returns the Java boolean at once. The discovery work is not awaited here.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_startDiscoveryAsync_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method ID for the overload that adds a java.lang.Runnable.
		/// </summary>
		static IntPtr id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='startDiscoveryAsync' and count(parameter)=2]"
		[Register ("startDiscoveryAsync", "(Landroid/content/Context;Ljava/lang/Runnable;)Z", "")]
		public static unsafe bool StartDiscoveryAsync (Android.Content.Context context, Java.Lang.IRunnable onFinished)
		{
			if (id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_ = JNIEnv.GetStaticMethodID (class_ref, "startDiscoveryAsync", "(Landroid/content/Context;Ljava/lang/Runnable;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			// onFinished has to be a bound IRunnable with a Java handle, for example a managed
			// class deriving from Java.Lang.Object.
			__args [1] = new JValue (onFinished);
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_, __args);
		}

		/// <summary>
		/// Method ID for the overload that adds both a Runnable and a lookup listener.
		/// </summary>
		static IntPtr id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_Lcom_btwiz_library_IDeviceLookupListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='startDiscoveryAsync' and count(parameter)=3]"
		[Register ("startDiscoveryAsync", "(Landroid/content/Context;Ljava/lang/Runnable;Lcom/btwiz/library/IDeviceLookupListener;)Z", "")]
		public static unsafe bool StartDiscoveryAsync (Android.Content.Context context, Java.Lang.IRunnable onFinished, Com.Btwiz.Library.IDeviceLookupListener listener)
		{
			if (id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_Lcom_btwiz_library_IDeviceLookupListener_ == IntPtr.Zero)
				id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_Lcom_btwiz_library_IDeviceLookupListener_ = JNIEnv.GetStaticMethodID (class_ref, "startDiscoveryAsync", "(Landroid/content/Context;Ljava/lang/Runnable;Lcom/btwiz/library/IDeviceLookupListener;)Z");
			// Three slots: the context, the Runnable, then the listener.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (onFinished);
			__args [2] = new JValue (listener);
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_startDiscoveryAsync_Landroid_content_Context_Ljava_lang_Runnable_Lcom_btwiz_library_IDeviceLookupListener_, __args);
		}

		/// <summary>
		/// Method ID for stopDiscovery, which takes a Context.
		/// </summary>
		static IntPtr id_stopDiscovery_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='stopDiscovery' and count(parameter)=1]"
		[Register ("stopDiscovery", "(Landroid/content/Context;)V", "")]
		public static unsafe void StopDiscovery (Android.Content.Context context)
		{
			if (id_stopDiscovery_Landroid_content_Context_ == IntPtr.Zero)
				id_stopDiscovery_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "stopDiscovery", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// Forwards the context and returns nothing.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_stopDiscovery_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method ID for the no-argument stopListening.
		/// </summary>
		static IntPtr id_stopListening;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/class[@name='BTWiz']/method[@name='stopListening' and count(parameter)=0]"
		[Register ("stopListening", "()V", "")]
		public static void StopListening ()
		{
			if (id_stopListening == IntPtr.Zero)
				id_stopListening = JNIEnv.GetStaticMethodID (class_ref, "stopListening", "()V");
			// Calls the Java method with no arguments and no managed bookkeeping.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_stopListening);
		}
	}
}
