/*
 * Binds the Java interface IAcceptListener, which has OnError(Exception, string) and
 * OnNewConnectionAccepted(BTSocket), together with the helpers that let each side call the other.
 * IAcceptListenerInvoker wraps a Java object that implements the interface so managed code can
 * call it, and its static n_ callbacks let Java reach a managed implementation.
 * IAcceptListenerImplementor works the other way. It is a Java object of the mono/ class named in
 * its Register attribute, and its callbacks raise EventHandler fields with a fixed sender, passing
 * ErrorEventArgs or NewConnectionAcceptedEventArgs.
 */
using System;
using Android.Runtime;
using Com.Btwiz.Library;

namespace Com.Btwiz.Library
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.btwiz.library']/interface[@name='IAcceptListener']"
	[Register ("com/btwiz/library/IAcceptListener", "", "Com.Btwiz.Library.IAcceptListenerInvoker")]
	public interface IAcceptListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/interface[@name='IAcceptListener']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='java.lang.Exception'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(Ljava/lang/Exception;Ljava/lang/String;)V", "GetOnError_Ljava_lang_Exception_Ljava_lang_String_Handler:Com.Btwiz.Library.IAcceptListenerInvoker, Binding_BTWiz")]
		void OnError (global::Java.Lang.Exception p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.btwiz.library']/interface[@name='IAcceptListener']/method[@name='onNewConnectionAccepted' and count(parameter)=1 and parameter[1][@type='com.btwiz.library.BTSocket']]"
		[Register ("onNewConnectionAccepted", "(Lcom/btwiz/library/BTSocket;)V", "GetOnNewConnectionAccepted_Lcom_btwiz_library_BTSocket_Handler:Com.Btwiz.Library.IAcceptListenerInvoker, Binding_BTWiz")]
		void OnNewConnectionAccepted (global::Com.Btwiz.Library.BTSocket p0);

	}

	[global::Android.Runtime.Register ("com/btwiz/library/IAcceptListener", DoNotGenerateAcw=true)]
	internal class IAcceptListenerInvoker : global::Java.Lang.Object, IAcceptListener {

		/// <summary>
		/// Interface class reference, looked up once when the type is initialized. Validate checks
		/// every wrapped handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/btwiz/library/IAcceptListener");

		/// <summary>
		/// Global reference to the actual runtime class of the wrapped object, not the interface.
		/// Method IDs are resolved against it, which is why those ID fields are per instance rather
		/// than static.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAcceptListenerInvoker); }
		}

		public static IAcceptListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Btwiz.Library.IAcceptListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle. A handle that is not an
		/// IAcceptListener instance throws InvalidCastException naming its real Java class, so no
		/// invoker is built for it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.btwiz.library.IAcceptListener"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference and zeroes it before the base disposes the handle.
		/// The zero check keeps a repeated Dispose from deleting the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAcceptListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it stays
			// valid beyond the current JNI frame, and the local reference is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onError_Ljava_lang_Exception_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_Ljava_lang_Exception_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Ljava_lang_Exception_Ljava_lang_String_ == null)
				cb_onError_Ljava_lang_Exception_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnError_Ljava_lang_Exception_Ljava_lang_String_);
			return cb_onError_Ljava_lang_Exception_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when a managed IAcceptListener receives onError. p0 is wrapped without
		/// taking ownership, p1 is copied into a managed string, and the call is forwarded to the
		/// implementation.
		/// </summary>
		static void n_OnError_Ljava_lang_Exception_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Btwiz.Library.IAcceptListener __this = global::Java.Lang.Object.GetObject<Com.Btwiz.Library.IAcceptListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onError_Ljava_lang_Exception_Ljava_lang_String_;
		public unsafe void OnError (global::Java.Lang.Exception p0, string p1)
		{
			if (id_onError_Ljava_lang_Exception_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Ljava_lang_Exception_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/Exception;Ljava/lang/String;)V");
			// JNI needs p1 as a Java string, so a local Java string is created for the call and
			// deleted right after it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onError_Ljava_lang_Exception_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_;
#pragma warning disable 0169
		static Delegate GetOnNewConnectionAccepted_Lcom_btwiz_library_BTSocket_Handler ()
		{
			if (cb_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_ == null)
				cb_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNewConnectionAccepted_Lcom_btwiz_library_BTSocket_);
			return cb_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_;
		}

		static void n_OnNewConnectionAccepted_Lcom_btwiz_library_BTSocket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Btwiz.Library.IAcceptListener __this = global::Java.Lang.Object.GetObject<Com.Btwiz.Library.IAcceptListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Btwiz.Library.BTSocket p0 = global::Java.Lang.Object.GetObject<global::Com.Btwiz.Library.BTSocket> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnNewConnectionAccepted (p0);
		}
#pragma warning restore 0169

		IntPtr id_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_;
		public unsafe void OnNewConnectionAccepted (global::Com.Btwiz.Library.BTSocket p0)
		{
			// There is no nonvirtual path here because the invoker is only a view of a Java
			// object. A plain virtual call is made using the ID resolved on the object's own
			// class.
			if (id_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_ == IntPtr.Zero)
				id_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_ = JNIEnv.GetMethodID (class_ref, "onNewConnectionAccepted", "(Lcom/btwiz/library/BTSocket;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onNewConnectionAccepted_Lcom_btwiz_library_BTSocket_, __args);
		}

	}

	[global::Android.Runtime.Register ("mono/com/btwiz/library/IAcceptListenerImplementor")]
	internal sealed class IAcceptListenerImplementor : global::Java.Lang.Object, IAcceptListener {
		/// <summary>
		/// Creates the Java peer through the parameterless constructor of the mono/ class and keeps
		/// sender, which every raised event passes as its source.
		/// </summary>
		public IAcceptListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/btwiz/library/IAcceptListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// Stays null until a caller assigns it. While it is null, OnError does nothing.
		/// </summary>
		public EventHandler<ErrorEventArgs> OnErrorHandler;
#pragma warning restore 0649

		object sender;

		public void OnError (global::Java.Lang.Exception p0, string p1)
		{
			// The field is read into a local once, so the null check and the call use the same
			// delegate even if the field changes in between.
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new ErrorEventArgs (p0, p1));
		}

#pragma warning disable 0649
		public EventHandler<NewConnectionAcceptedEventArgs> OnNewConnectionAcceptedHandler;
#pragma warning restore 0649

		public void OnNewConnectionAccepted (global::Com.Btwiz.Library.BTSocket p0)
		{
			var __h = OnNewConnectionAcceptedHandler;
			if (__h != null)
				__h (sender, new NewConnectionAcceptedEventArgs (p0));
		}

		/// <summary>
		/// Returns true when neither handler is set, in which case the implementor ignores every
		/// callback.
		/// </summary>
		internal static bool __IsEmpty (IAcceptListenerImplementor value)
		{
			return value.OnErrorHandler == null && value.OnNewConnectionAcceptedHandler == null;
		}
	}

	/// <summary>
	/// Carries the arguments of an OnError callback unchanged: P0 returns p0 and P1 returns p1.
	/// </summary>
	public class ErrorEventArgs : global::System.EventArgs {

		public ErrorEventArgs (global::Java.Lang.Exception p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Java.Lang.Exception p0;
		public global::Java.Lang.Exception P0 {
			get { return p0; }
		}

		string p1;
		public string P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// Carries the BTSocket passed to OnNewConnectionAccepted, exposed as P0.
	/// </summary>
	public class NewConnectionAcceptedEventArgs : global::System.EventArgs {

		public NewConnectionAcceptedEventArgs (global::Com.Btwiz.Library.BTSocket p0)
		{
			this.p0 = p0;
		}

		global::Com.Btwiz.Library.BTSocket p0;
		public global::Com.Btwiz.Library.BTSocket P0 {
			get { return p0; }
		}
	}
}
