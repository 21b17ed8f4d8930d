// Stand-in for Android's android.content.pm.PackageManager: the permission answers, with Android's values.
package android.content.pm;

public abstract class PackageManager {
    public static final int PERMISSION_GRANTED = 0;
    public static final int PERMISSION_DENIED = -1;
}
