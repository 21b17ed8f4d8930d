// Stand-in for the Android.Runtime part of Xamarin.Android's Mono.Android.dll: JNIEnv, JValue, [Register] and the
// collection wrappers the binding calls. Every call goes through the JNIEnv function table of the real JVM that
// JavaBridge starts in this process; a pending Java exception is thrown in C# as its peer.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property |
		AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue
	{
		[FieldOffset (0)] long j;
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) : this () { z = value ? (byte) 1 : (byte) 0; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// This stub returns the delegate unchanged, so a C# exception thrown inside a callback is
		/// not caught at this point. Xamarin.Android instead wraps the delegate in a handler that
		/// catches such exceptions before they reach Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class JavaList<T> : List<T>
	{
		/// <summary>
		/// This stub copies the Java collection's items into a plain managed list once, so later
		/// changes on either side are not seen by the other. In Xamarin.Android, JavaList wraps the
		/// Java list itself, and its operations act on that list.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var list = new JavaList<T> ();
			list.AddRange (JNIEnv.CollectionItems<T> (handle, transfer));
			return list;
		}

		public static unsafe IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			IntPtr cls = JNIEnv.FindClass ("java/util/ArrayList");
			IntPtr list = JNIEnv.NewObject (cls, JNIEnv.GetMethodID (cls, "<init>", "()V"), null);
			IntPtr add = JNIEnv.GetMethodID (cls, "add", "(Ljava/lang/Object;)Z");
			JValue* args = stackalloc JValue [1];
			foreach (T item in items) {
				args [0] = new JValue ((IJavaObject) item);
				JNIEnv.CallBooleanMethod (list, add, args);
			}
			JNIEnv.DeleteGlobalRef (cls);
			return list;
		}
	}

	public class JavaSet<T> : HashSet<T>
	{
		/// <summary>
		/// Like JavaList here, this stub copies the items into a managed HashSet, whereas
		/// Xamarin.Android's JavaSet wraps the Java set and acts on it directly.
		/// </summary>
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var set = new JavaSet<T> ();
			foreach (T item in JNIEnv.CollectionItems<T> (handle, transfer))
				set.Add (item);
			return set;
		}
	}

	public static unsafe class JNIEnv
	{
		static IntPtr* Fn (out IntPtr env) { env = JavaBridge.Env; return *(IntPtr**) env; }

		internal static void Check ()
		{
			IntPtr* f = Fn (out IntPtr env);
			if (((delegate* unmanaged<IntPtr, byte>) f [228]) (env) == 0)
				return;
			IntPtr ex = ((delegate* unmanaged<IntPtr, IntPtr>) f [15]) (env);
			((delegate* unmanaged<IntPtr, void>) f [17]) (env);
			throw (Exception) JavaBridge.GetObject (ex, JniHandleOwnership.TransferLocalRef, typeof (Java.Lang.Throwable));
		}

		static IntPtr Checked (IntPtr result) { Check (); return result; }

		public static IntPtr FindClass (string name)
		{
			IntPtr* f = Fn (out IntPtr env);
			IntPtr n = Marshal.StringToHGlobalAnsi (name);
			IntPtr local = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) f [6]) (env, n);
			Marshal.FreeHGlobal (n);
			Check ();
			IntPtr global = NewGlobalRef (local);
			DeleteLocalRef (local);
			return global;
		}

		public static IntPtr FindClass (string name, ref IntPtr cachedGlobalRef)
		{
			if (cachedGlobalRef == IntPtr.Zero)
				cachedGlobalRef = FindClass (name);
			return cachedGlobalRef;
		}

		public static IntPtr NewGlobalRef (IntPtr handle) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) f [21]) (env, handle); }
		public static void DeleteGlobalRef (IntPtr handle) { IntPtr* f = Fn (out IntPtr env); if (handle != IntPtr.Zero) ((delegate* unmanaged<IntPtr, IntPtr, void>) f [22]) (env, handle); }
		public static void DeleteLocalRef (IntPtr handle) { IntPtr* f = Fn (out IntPtr env); if (handle != IntPtr.Zero) ((delegate* unmanaged<IntPtr, IntPtr, void>) f [23]) (env, handle); }
		internal static IntPtr NewLocalRef (IntPtr handle) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) f [25]) (env, handle); }
		public static IntPtr GetObjectClass (IntPtr handle) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) f [31]) (env, handle); }
		public static bool IsInstanceOf (IntPtr handle, IntPtr cls) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) f [32]) (env, handle, cls) != 0; }

		static IntPtr GetId (int index, IntPtr cls, string name, string sig)
		{
			IntPtr* f = Fn (out IntPtr env);
			IntPtr n = Marshal.StringToHGlobalAnsi (name), s = Marshal.StringToHGlobalAnsi (sig);
			IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) f [index]) (env, cls, n, s);
			Marshal.FreeHGlobal (n);
			Marshal.FreeHGlobal (s);
			return Checked (id);
		}

		public static IntPtr GetMethodID (IntPtr cls, string name, string sig) => GetId (33, cls, name, sig);
		public static IntPtr GetStaticMethodID (IntPtr cls, string name, string sig) => GetId (113, cls, name, sig);
		public static IntPtr GetFieldID (IntPtr cls, string name, string sig) => GetId (94, cls, name, sig);
		public static IntPtr GetStaticFieldID (IntPtr cls, string name, string sig) => GetId (144, cls, name, sig);

		internal static IntPtr NewObject (IntPtr cls, IntPtr ctor, JValue* args) { IntPtr* f = Fn (out IntPtr env); return Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) f [30]) (env, cls, ctor, args)); }

		public static IntPtr CallObjectMethod (IntPtr obj, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); return Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) f [36]) (env, obj, id, args)); }
		public static IntPtr CallObjectMethod (IntPtr obj, IntPtr id) => CallObjectMethod (obj, id, (JValue*) null);
		public static IntPtr CallObjectMethod (IntPtr obj, IntPtr id, JValue[] args) { fixed (JValue* p = args) return CallObjectMethod (obj, id, p); }

		public static bool CallBooleanMethod (IntPtr obj, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, byte>) f [39]) (env, obj, id, args); Check (); return r != 0; }
		public static bool CallBooleanMethod (IntPtr obj, IntPtr id) => CallBooleanMethod (obj, id, (JValue*) null);
		public static bool CallBooleanMethod (IntPtr obj, IntPtr id, JValue[] args) { fixed (JValue* p = args) return CallBooleanMethod (obj, id, p); }

		internal static int CallIntMethod (IntPtr obj, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) f [51]) (env, obj, id, args); Check (); return r; }

		public static void CallVoidMethod (IntPtr obj, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) f [63]) (env, obj, id, args); Check (); }
		public static void CallVoidMethod (IntPtr obj, IntPtr id) => CallVoidMethod (obj, id, (JValue*) null);
		public static void CallVoidMethod (IntPtr obj, IntPtr id, JValue[] args) { fixed (JValue* p = args) CallVoidMethod (obj, id, p); }

		public static IntPtr CallNonvirtualObjectMethod (IntPtr obj, IntPtr cls, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); return Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) f [66]) (env, obj, cls, id, args)); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr obj, IntPtr cls, IntPtr id) => CallNonvirtualObjectMethod (obj, cls, id, (JValue*) null);

		public static bool CallNonvirtualBooleanMethod (IntPtr obj, IntPtr cls, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, byte>) f [69]) (env, obj, cls, id, args); Check (); return r != 0; }
		public static bool CallNonvirtualBooleanMethod (IntPtr obj, IntPtr cls, IntPtr id) => CallNonvirtualBooleanMethod (obj, cls, id, (JValue*) null);

		public static void CallNonvirtualVoidMethod (IntPtr obj, IntPtr cls, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) f [93]) (env, obj, cls, id, args); Check (); }
		public static void CallNonvirtualVoidMethod (IntPtr obj, IntPtr cls, IntPtr id) => CallNonvirtualVoidMethod (obj, cls, id, (JValue*) null);
		public static void CallNonvirtualVoidMethod (IntPtr obj, IntPtr cls, IntPtr id, JValue[] args) { fixed (JValue* p = args) CallNonvirtualVoidMethod (obj, cls, id, p); }

		public static IntPtr CallStaticObjectMethod (IntPtr cls, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); return Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) f [116]) (env, cls, id, args)); }
		public static IntPtr CallStaticObjectMethod (IntPtr cls, IntPtr id) => CallStaticObjectMethod (cls, id, (JValue*) null);
		public static IntPtr CallStaticObjectMethod (IntPtr cls, IntPtr id, JValue[] args) { fixed (JValue* p = args) return CallStaticObjectMethod (cls, id, p); }

		public static bool CallStaticBooleanMethod (IntPtr cls, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, byte>) f [119]) (env, cls, id, args); Check (); return r != 0; }
		public static bool CallStaticBooleanMethod (IntPtr cls, IntPtr id, JValue[] args) { fixed (JValue* p = args) return CallStaticBooleanMethod (cls, id, p); }

		public static int CallStaticIntMethod (IntPtr cls, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) f [131]) (env, cls, id, args); Check (); return r; }
		public static int CallStaticIntMethod (IntPtr cls, IntPtr id) => CallStaticIntMethod (cls, id, (JValue*) null);

		public static void CallStaticVoidMethod (IntPtr cls, IntPtr id, JValue* args) { IntPtr* f = Fn (out IntPtr env); ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) f [143]) (env, cls, id, args); Check (); }
		public static void CallStaticVoidMethod (IntPtr cls, IntPtr id) => CallStaticVoidMethod (cls, id, (JValue*) null);

		public static IntPtr GetObjectField (IntPtr obj, IntPtr field) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) f [95]) (env, obj, field); }
		public static int GetIntField (IntPtr obj, IntPtr field) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) f [100]) (env, obj, field); }
		public static void SetField (IntPtr obj, IntPtr field, IntPtr value) { IntPtr* f = Fn (out IntPtr env); ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) f [104]) (env, obj, field, value); }
		public static void SetField (IntPtr obj, IntPtr field, int value) { IntPtr* f = Fn (out IntPtr env); ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, void>) f [109]) (env, obj, field, value); }
		public static IntPtr GetStaticObjectField (IntPtr cls, IntPtr field) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) f [145]) (env, cls, field); }

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			IntPtr* f = Fn (out IntPtr env);
			fixed (char* p = text)
				return Checked (((delegate* unmanaged<IntPtr, char*, int, IntPtr>) f [163]) (env, p, text.Length));
		}

		public static string GetString (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			IntPtr* f = Fn (out IntPtr env);
			int length = ((delegate* unmanaged<IntPtr, IntPtr, int>) f [164]) (env, handle);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>) f [165]) (env, handle, null);
			string text = new string (chars, 0, length);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) f [166]) (env, handle, chars);
			JavaBridge.Release (handle, transfer);
			return text;
		}

		public static IntPtr NewArray (byte [] bytes)
		{
			if (bytes == null)
				return IntPtr.Zero;
			IntPtr* f = Fn (out IntPtr env);
			IntPtr array = Checked (((delegate* unmanaged<IntPtr, int, IntPtr>) f [176]) (env, bytes.Length));
			fixed (byte* p = bytes)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) f [208]) (env, array, 0, bytes.Length, p);
			return array;
		}

		public static void CopyArray (IntPtr src, byte [] dest)
		{
			IntPtr* f = Fn (out IntPtr env);
			fixed (byte* p = dest)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) f [200]) (env, src, 0, Math.Min (dest.Length, GetArrayLength (src)), p);
			Check ();
		}

		internal static int GetArrayLength (IntPtr array) { IntPtr* f = Fn (out IntPtr env); return ((delegate* unmanaged<IntPtr, IntPtr, int>) f [171]) (env, array); }
		internal static IntPtr GetObjectArrayElement (IntPtr array, int index) { IntPtr* f = Fn (out IntPtr env); return Checked (((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) f [173]) (env, array, index)); }

		public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			if (handle == IntPtr.Zero)
				return null;
			Array items = Array.CreateInstance (elementType, GetArrayLength (handle));
			for (int i = 0; i < items.Length; i++)
				items.SetValue (JavaBridge.GetObject (GetObjectArrayElement (handle, i), JniHandleOwnership.TransferLocalRef, elementType), i);
			JavaBridge.Release (handle, transfer);
			return items;
		}

		internal static IEnumerable<T> CollectionItems<T> (IntPtr collection, JniHandleOwnership transfer)
		{
			IntPtr cls = GetObjectClass (collection);
			IntPtr array = CallObjectMethod (collection, GetMethodID (cls, "toArray", "()[Ljava/lang/Object;"));
			DeleteLocalRef (cls);
			JavaBridge.Release (collection, transfer);
			return (T[]) GetArray (array, JniHandleOwnership.TransferLocalRef, typeof (T));
		}

		public static string GetClassNameFromInstance (IntPtr handle)
		{
			IntPtr cls = GetObjectClass (handle);
			string name = JavaBridge.ClassName (cls);
			DeleteLocalRef (cls);
			return name;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewLocalRef (value.Handle);

		public static IntPtr StartCreateInstance (IntPtr cls, IntPtr ctor, JValue* args)
		{
			IntPtr* f = Fn (out IntPtr env);
			return Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) f [27]) (env, cls));
		}
		public static IntPtr StartCreateInstance (IntPtr cls, IntPtr ctor) => StartCreateInstance (cls, ctor, (JValue*) null);

		public static IntPtr StartCreateInstance (Type type, string sig, JValue* args)
		{
			IntPtr cls = FindClass (JavaBridge.NearestRegisteredClass (type));
			IntPtr obj = StartCreateInstance (cls, IntPtr.Zero, args);
			DeleteGlobalRef (cls);
			return obj;
		}
		public static IntPtr StartCreateInstance (Type type, string sig) => StartCreateInstance (type, sig, (JValue*) null);

		public static IntPtr StartCreateInstance (string jniName, string sig) => JavaBridge.NewProxy (JavaBridge.TypeRegisteredAs (jniName));

		public static void FinishCreateInstance (IntPtr obj, IntPtr cls, IntPtr ctor, JValue* args) => CallNonvirtualVoidMethod (obj, cls, ctor, args);
		public static void FinishCreateInstance (IntPtr obj, IntPtr cls, IntPtr ctor) => CallNonvirtualVoidMethod (obj, cls, ctor, (JValue*) null);

		public static void FinishCreateInstance (IntPtr obj, string sig, JValue* args)
		{
			if (JavaBridge.PeerId (obj) >= 0)
				return; // a proxy for a C# object is complete when made
			IntPtr cls = GetObjectClass (obj);
			CallNonvirtualVoidMethod (obj, cls, GetMethodID (cls, "<init>", sig), args);
			DeleteLocalRef (cls);
		}
		public static void FinishCreateInstance (IntPtr obj, string sig) => FinishCreateInstance (obj, sig, (JValue*) null);
	}
}
