// Stand-in for Android's android.content.Context: broadcast receivers and permission checks. Broadcasts of the
// system (here: the Bluetooth radio stand-in) reach every registered receiver whose filter matches, as on Android.
package android.content;

import android.content.pm.PackageManager;
import java.util.Arrays;
import java.util.concurrent.CopyOnWriteArrayList;

public abstract class Context {
    private static final CopyOnWriteArrayList<Object[]> receivers = new CopyOnWriteArrayList<>();

    public Intent registerReceiver(BroadcastReceiver receiver, IntentFilter filter) {
        receivers.add(new Object[] { receiver, filter, this });
        return null;
    }

    public void unregisterReceiver(BroadcastReceiver receiver) {
        receivers.removeIf(r -> r[0] == receiver);
    }

    /** Hidden: the system sends a broadcast to every registered receiver. */
    public static void sendSystemBroadcast(Intent intent) {
        for (Object[] r : receivers)
            if (((IntentFilter) r[1]).hasAction(intent.getAction()))
                ((BroadcastReceiver) r[0]).onReceive((Context) r[2], intent);
    }

    /** Answers from the system property btstub.denied: comma-separated permissions the app lacks. */
    public int checkCallingOrSelfPermission(String permission) {
        String denied = System.getProperty("btstub.denied", "");
        return Arrays.asList(denied.split("\\s*,\\s*")).contains(permission)
                ? PackageManager.PERMISSION_DENIED : PackageManager.PERMISSION_GRANTED;
    }
}
