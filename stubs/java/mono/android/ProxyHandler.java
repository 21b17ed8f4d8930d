// Part of the Mono.Android stand-in (stubs/Mono.Android): the Java side of a C# object handed to Java. Each C# object
// is a java.lang.reflect.Proxy for its registered interfaces; a call is passed to the C# bridge through the native
// method call, which JavaBridge registers with RegisterNatives.
package mono.android;

import java.lang.invoke.MethodType;
import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;

public final class ProxyHandler implements InvocationHandler {
    private final long id;

    private ProxyHandler(long id) {
        this.id = id;
    }

    static native Object call(long id, Object proxy, String iface, String name, String signature, Object[] args);

    public static Object create(long id, String interfaces) throws ClassNotFoundException {
        String[] names = interfaces.isEmpty() ? new String[0] : interfaces.split(",");
        Class<?>[] types = new Class<?>[names.length];
        for (int i = 0; i < names.length; i++)
            types[i] = Class.forName(names[i].replace('/', '.'));
        return Proxy.newProxyInstance(ProxyHandler.class.getClassLoader(), types, new ProxyHandler(id));
    }

    public static long peerId(Object o) {
        if (o != null && Proxy.isProxyClass(o.getClass()) && Proxy.getInvocationHandler(o) instanceof ProxyHandler)
            return ((ProxyHandler) Proxy.getInvocationHandler(o)).id;
        return -1;
    }

    @Override
    public Object invoke(Object proxy, Method method, Object[] args) {
        if (method.getDeclaringClass() == Object.class) {
            switch (method.getName()) {
                case "equals": return proxy == args[0];
                case "hashCode": return System.identityHashCode(proxy);
                default: return "C# object " + id;
            }
        }
        String signature = MethodType.methodType(method.getReturnType(), method.getParameterTypes()).toMethodDescriptorString();
        return call(id, proxy, method.getDeclaringClass().getName().replace('.', '/'), method.getName(), signature,
                args == null ? new Object[0] : args);
    }
}
