// Stand-in for Android's android.os.Build: a fixed API level.
package android.os;

public class Build {
    public static class VERSION {
        public static final int SDK_INT = 19;
    }
}
