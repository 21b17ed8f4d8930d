// Stand-in for Android's android.os.Looper: the main (UI) thread is the thread that started the JVM.
package android.os;

public final class Looper {
    private static final Looper main = new Looper(findMainThread());
    private final Thread thread;

    private Looper(Thread thread) {
        this.thread = thread;
    }

    private static Thread findMainThread() {
        for (Thread t : Thread.getAllStackTraces().keySet())
            if (t.getId() == 1)
                return t;
        return null;
    }

    public static Looper getMainLooper() {
        return main;
    }

    public Thread getThread() {
        return thread;
    }
}
