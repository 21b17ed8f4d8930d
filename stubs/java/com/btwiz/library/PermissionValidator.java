// Replacement of BTWiz's PermissionValidator (see README): are the Bluetooth permissions granted?
package com.btwiz.library;

import android.Manifest;
import android.content.Context;
import android.content.pm.PackageManager;

public class PermissionValidator {
    public static boolean basicPermissionIsSet(Context context) {
        return context.checkCallingOrSelfPermission(Manifest.permission.BLUETOOTH) == PackageManager.PERMISSION_GRANTED;
    }

    public static boolean adminPermissionIsSet(Context context) {
        return context.checkCallingOrSelfPermission(Manifest.permission.BLUETOOTH_ADMIN) == PackageManager.PERMISSION_GRANTED;
    }
}
