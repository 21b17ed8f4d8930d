// Replacement of BTWiz's Utils (see README), written from the binding's calls.
package com.btwiz.library;

import android.bluetooth.BluetoothClass.Device.Major;
import android.os.Build;
import android.os.Looper;
import android.os.Process;

public class Utils {
    public static int getApiVersion() {
        return Build.VERSION.SDK_INT;
    }

    /** Blocking calls must not run on the main (UI) thread. */
    public static void assertNotUIThread() {
        if (Looper.getMainLooper().getThread() == Thread.currentThread())
            throw new IllegalStateException("This call blocks and must not run on the UI thread");
    }

    public static void killThisProcess() {
        Process.killProcess(Process.myPid());
    }

    public static String majorToString(int major) {
        switch (major) {
            case Major.MISC: return "MISC";
            case Major.COMPUTER: return "COMPUTER";
            case Major.PHONE: return "PHONE";
            case Major.NETWORKING: return "NETWORKING";
            case Major.AUDIO_VIDEO: return "AUDIO_VIDEO";
            case Major.PERIPHERAL: return "PERIPHERAL";
            case Major.IMAGING: return "IMAGING";
            case Major.WEARABLE: return "WEARABLE";
            case Major.TOY: return "TOY";
            case Major.HEALTH: return "HEALTH";
            case Major.UNCATEGORIZED: return "UNCATEGORIZED";
            default: return "UNKNOWN";
        }
    }

    public static void sleep(long millis) {
        try {
            Thread.sleep(millis);
        } catch (InterruptedException e) {
            Thread.currentThread().interrupt();
        }
    }
}
