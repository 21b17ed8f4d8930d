// Stand-in for Android's android.os.Process: killProcess ends this process.
package android.os;

public class Process {
    public static final int myPid() {
        return (int) ProcessHandle.current().pid();
    }

    public static final void killProcess(int pid) {
        ProcessHandle.of(pid).ifPresent(p -> {
            if (p.pid() == ProcessHandle.current().pid())
                Runtime.getRuntime().halt(0);
            p.destroyForcibly();
        });
    }
}
