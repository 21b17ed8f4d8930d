// Stand-in for the runtime half of Xamarin.Android's Mono.Android.dll: creates one real JVM in this process from the
// machine's libjvm.so, attaches threads, maps Java objects to C# peers through [Register], and hands C# objects that
// implement registered Java interfaces to Java as java.lang.reflect.Proxy instances (stubs/java/mono/android/ProxyHandler).
// A call on such a proxy is routed as Xamarin routes it: through the connector that the interface method's [Register]
// names, so the invokers of the binding do the marshalling.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Android.Runtime;

namespace Android.Runtime
{
	[StructLayout (LayoutKind.Sequential)]
	unsafe struct JavaVMOption { public IntPtr optionString; public IntPtr extraInfo; }

	[StructLayout (LayoutKind.Sequential)]
	unsafe struct JavaVMInitArgs { public int version; public int nOptions; public JavaVMOption* options; public byte ignoreUnrecognized; }

	[StructLayout (LayoutKind.Sequential)]
	unsafe struct JNINativeMethod { public IntPtr name; public IntPtr signature; public IntPtr fnPtr; }

	static unsafe class JavaBridge
	{
		const int JniVersion = 0x00010008;
		static readonly object gate = new object ();
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;

		static IntPtr proxyClass, peerIdMethod, newProxyMethod, classGetName, classGetSuperclass;
		static long nextId;
		static readonly Dictionary<long, object> peers = new Dictionary<long, object> ();
		static readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate> ();
		static Dictionary<string, Type> classes;
		static int assembliesSeen;

		internal static IntPtr Env {
			get {
				if (env != IntPtr.Zero)
					return env;
				if (vm == IntPtr.Zero)
					Start ();
				IntPtr* invoke = *(IntPtr**) vm;
				IntPtr e;
				if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>) invoke [6]) (vm, &e, JniVersion) != 0 &&
						((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) invoke [4]) (vm, &e, IntPtr.Zero) != 0)
					throw new InvalidOperationException ("AttachCurrentThread failed");
				return env = e;
			}
		}

		static string LibJvm ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')
					.Select (d => Path.Combine (d, "java")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("no java on PATH and JAVA_HOME not set");
				java = new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java;
				home = Path.GetDirectoryName (Path.GetDirectoryName (java));
			}
			return Path.Combine (home, "lib", "server", "libjvm.so");
		}

		/// <summary>
		/// Loads libjvm.so and calls JNI_CreateJavaVM with btstubs.jar, beside this assembly, as
		/// the only class path entry; Mono.Android never creates a VM and uses the one the Android
		/// runtime started the app in.
		/// </summary>
		static void Start ()
		{
			lock (gate) {
				if (vm != IntPtr.Zero)
					return;
				IntPtr lib = NativeLibrary.Load (LibJvm ());
				var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (lib, "JNI_CreateJavaVM");
				string jar = Path.Combine (Path.GetDirectoryName (typeof (JavaBridge).Assembly.Location), "btstubs.jar");
				JavaVMOption option = new JavaVMOption { optionString = Marshal.StringToHGlobalAnsi ("-Djava.class.path=" + jar) };
				JavaVMInitArgs args = new JavaVMInitArgs { version = JniVersion, nOptions = 1, options = &option };
				IntPtr newVm, newEnv;
				int rc = create (&newVm, &newEnv, &args);
				if (rc != 0)
					throw new InvalidOperationException ("JNI_CreateJavaVM failed: " + rc);
				env = newEnv;
				vm = newVm;

				proxyClass = JNIEnv.FindClass ("mono/android/ProxyHandler");
				peerIdMethod = JNIEnv.GetStaticMethodID (proxyClass, "peerId", "(Ljava/lang/Object;)J");
				newProxyMethod = JNIEnv.GetStaticMethodID (proxyClass, "create", "(JLjava/lang/String;)Ljava/lang/Object;");
				IntPtr cls = JNIEnv.FindClass ("java/lang/Class");
				classGetName = JNIEnv.GetMethodID (cls, "getName", "()Ljava/lang/String;");
				classGetSuperclass = JNIEnv.GetMethodID (cls, "getSuperclass", "()Ljava/lang/Class;");
				JNINativeMethod native = new JNINativeMethod {
					name = Marshal.StringToHGlobalAnsi ("call"),
					signature = Marshal.StringToHGlobalAnsi ("(JLjava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;"),
					fnPtr = (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Call,
				};
				IntPtr* f = *(IntPtr**) env;
				if (((delegate* unmanaged<IntPtr, IntPtr, JNINativeMethod*, int, int>) f [215]) (env, proxyClass, &native, 1) != 0)
					JNIEnv.Check ();
			}
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				JNIEnv.DeleteGlobalRef (handle);
		}

		// A peer holds a global reference; a proxy made for a C# object that is being constructed is bound to it here.
		internal static IntPtr Adopt (object peer, IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return IntPtr.Zero;
			IntPtr global = JNIEnv.NewGlobalRef (handle);
			Release (handle, transfer);
			long id = PeerId (global);
			lock (peers)
				if (id >= 0 && peers.TryGetValue (id, out object bound) && bound == null)
					peers [id] = peer;
			return global;
		}

		internal static void Forget (IntPtr handle)
		{
			long id = PeerId (handle);
			lock (peers)
				if (id >= 0 && peers.TryGetValue (id, out object bound) && bound != null)
					peers.Remove (id);
			JNIEnv.DeleteGlobalRef (handle);
		}

		internal static long PeerId (IntPtr handle)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (handle);
			IntPtr* f = *(IntPtr**) Env;
			long id = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, long>) f [134]) (Env, proxyClass, peerIdMethod, args);
			JNIEnv.Check ();
			return id;
		}

		internal static string ClassName (IntPtr cls) =>
			JNIEnv.GetString (JNIEnv.CallObjectMethod (cls, classGetName), JniHandleOwnership.TransferLocalRef).Replace ('.', '/');

		static RegisterAttribute Reg (MemberInfo m) => m.GetCustomAttribute<RegisterAttribute> (false);

		static IEnumerable<Type> AllTypes () =>
			AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).SelectMany (a => {
				try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null); }
			});

		// Java class name -> C# class registered under it; an invoker shares its interface's name and is left out.
		static Type RegisteredClass (string jniName)
		{
			lock (gate) {
				int count = AppDomain.CurrentDomain.GetAssemblies ().Length;
				if (classes == null || (count != assembliesSeen && !classes.ContainsKey (jniName))) {
					var types = AllTypes ().Where (t => Reg (t) != null).ToList ();
					var interfaces = new HashSet<string> (types.Where (t => t.IsInterface).Select (t => Reg (t).Name));
					classes = new Dictionary<string, Type> ();
					foreach (Type t in types.Where (t => !t.IsInterface && !interfaces.Contains (Reg (t).Name)))
						classes [Reg (t).Name] = t;
					assembliesSeen = count;
				}
				return classes.TryGetValue (jniName, out Type type) ? type : null;
			}
		}

		internal static Type TypeRegisteredAs (string jniName) =>
			AllTypes ().FirstOrDefault (t => Reg (t)?.Name == jniName) ?? throw new InvalidOperationException ("no C# type registered as " + jniName);

		internal static string NearestRegisteredClass (Type type)
		{
			for (; type != null; type = type.BaseType)
				if (Reg (type) != null)
					return Reg (type).Name;
			return "java/lang/Object";
		}

		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type target)
		{
			if (handle == IntPtr.Zero)
				return null;
			long id = PeerId (handle);
			if (id >= 0) {
				lock (peers)
					if (peers.TryGetValue (id, out object self) && self != null) {
						Release (handle, transfer);
						return self;
					}
			}
			Type type = null;
			IntPtr cls = JNIEnv.GetObjectClass (handle);
			while (cls != IntPtr.Zero && type == null) {
				Type t = RegisteredClass (ClassName (cls));
				if (t != null && target.IsAssignableFrom (t) && !t.IsAbstract)
					type = t;
				IntPtr super = JNIEnv.CallObjectMethod (cls, classGetSuperclass);
				JNIEnv.DeleteLocalRef (cls);
				cls = super;
			}
			JNIEnv.DeleteLocalRef (cls);
			if (type == null && target.IsInterface)
				type = target.Assembly.GetType (Reg (target)?.Connector ?? "", true);
			type ??= target;
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new object [] { handle, transfer }, null);
		}

		// A Java proxy for the registered Java interfaces of a C# type; the C# object binds to it in Adopt.
		internal static IntPtr NewProxy (Type type)
		{
			string names = string.Join (",", type.GetInterfaces ().Select (i => Reg (i)?.Name).Where (n => n != null));
			long id;
			lock (peers) {
				id = ++nextId;
				peers [id] = null;
			}
			IntPtr jnames = JNIEnv.NewString (names);
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue (id);
			args [1] = new JValue (jnames);
			IntPtr proxy = JNIEnv.CallStaticObjectMethod (proxyClass, newProxyMethod, args);
			JNIEnv.DeleteLocalRef (jnames);
			return proxy;
		}

		static Delegate Handler (Type type, string iface, string name, string sig)
		{
			string key = type.AssemblyQualifiedName + " " + iface + "." + name + sig;
			lock (handlers) {
				if (handlers.TryGetValue (key, out Delegate known))
					return known;
				Type it = type.GetInterfaces ().FirstOrDefault (i => Reg (i)?.Name == iface)
					?? throw new MissingMethodException (type + " implements no interface registered as " + iface);
				var methods = it.GetMethods ().Concat (it.GetProperties ().Select (p => p.GetGetMethod ()).Where (m => m != null));
				RegisterAttribute reg = methods.Select (Reg).FirstOrDefault (r => r != null && r.Name == name && r.Signature == sig)
					?? throw new MissingMethodException (iface + "." + name + sig + " has no [Register] in " + it);
				string [] connector = reg.Connector.Split (':', 2);
				Type invoker = Type.GetType (connector [1], true);
				MethodInfo get = invoker.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					?? throw new MissingMethodException (invoker + "." + connector [0]);
				return handlers [key] = (Delegate) get.Invoke (null, null);
			}
		}

		static IntPtr Box (string cls, string method, string sig, JValue value)
		{
			IntPtr c = JNIEnv.FindClass (cls);
			IntPtr r = JNIEnv.CallStaticObjectMethod (c, JNIEnv.GetStaticMethodID (c, method, sig), &value);
			JNIEnv.DeleteGlobalRef (c);
			return r;
		}

		/// <summary>
		/// Only IntPtr, bool and int parameters are handled; any other type throws
		/// NotSupportedException, which Call turns into a Java exception. Mono.Android's generated
		/// wrappers pass arguments of every JNI type.
		/// </summary>
		static object Unbox (IntPtr value, Type type)
		{
			if (type == typeof (IntPtr))
				return value;
			IntPtr cls = JNIEnv.GetObjectClass (value);
			object r;
			if (type == typeof (bool))
				r = JNIEnv.CallBooleanMethod (value, JNIEnv.GetMethodID (cls, "booleanValue", "()Z"));
			else if (type == typeof (int))
				r = JNIEnv.CallIntMethod (value, JNIEnv.GetMethodID (cls, "intValue", "()I"), null);
			else
				throw new NotSupportedException ("argument of type " + type);
			JNIEnv.DeleteLocalRef (cls);
			JNIEnv.DeleteLocalRef (value);
			return r;
		}

		// ProxyHandler.call: a Java call on a proxy for a C# object.
		[UnmanagedCallersOnly]
		static IntPtr Call (IntPtr jnienv, IntPtr cls, long id, IntPtr proxy, IntPtr iface, IntPtr name, IntPtr sig, IntPtr args)
		{
			env = jnienv;
			try {
				object self;
				lock (peers)
					self = peers [id];
				Delegate handler = Handler (self.GetType (), JNIEnv.GetString (iface, JniHandleOwnership.DoNotTransfer),
					JNIEnv.GetString (name, JniHandleOwnership.DoNotTransfer), JNIEnv.GetString (sig, JniHandleOwnership.DoNotTransfer));
				MethodInfo invoke = handler.GetType ().GetMethod ("Invoke");
				ParameterInfo [] ps = invoke.GetParameters ();
				object [] values = new object [ps.Length];
				values [0] = jnienv;
				values [1] = proxy;
				for (int i = 2; i < ps.Length; i++)
					values [i] = Unbox (JNIEnv.GetObjectArrayElement (args, i - 2), ps [i].ParameterType);
				object result = handler.DynamicInvoke (values);
				// Return values are likewise limited: bool and int are boxed as java.lang.Boolean
				// and java.lang.Integer, an IntPtr is returned as it is, and any other return
				// type, including void, gives null to the Java caller.
				if (invoke.ReturnType == typeof (bool))
					return Box ("java/lang/Boolean", "valueOf", "(Z)Ljava/lang/Boolean;", new JValue ((bool) result));
				if (invoke.ReturnType == typeof (int))
					return Box ("java/lang/Integer", "valueOf", "(I)Ljava/lang/Integer;", new JValue ((int) result));
				return invoke.ReturnType == typeof (IntPtr) ? (IntPtr) result : IntPtr.Zero;
			} catch (Exception e) {
				// A managed failure reaches Java only as a new java.lang.RuntimeException carrying
				// the exception's type name and message, unlike Mono.Android, which passes the
				// managed exception itself to Java wrapped in a Throwable.
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				IntPtr* f = *(IntPtr**) jnienv;
				IntPtr rte = JNIEnv.FindClass ("java/lang/RuntimeException");
				IntPtr message = Marshal.StringToHGlobalAnsi (e.GetType ().Name + ": " + e.Message);
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) f [14]) (jnienv, rte, message);
				Marshal.FreeHGlobal (message);
				JNIEnv.DeleteGlobalRef (rte);
				return IntPtr.Zero;
			}
		}
	}
}
