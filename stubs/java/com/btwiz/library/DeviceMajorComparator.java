// Replacement of BTWiz's DeviceMajorComparator (see README): matches a device by major class, name, or both.
package com.btwiz.library;

import android.bluetooth.BluetoothClass.Device.Major;
import android.bluetooth.BluetoothDevice;

public class DeviceMajorComparator implements IDeviceComparator {
    private static final int ANY_CLASS = -1;
    public int majorDeviceClass;
    public String name;

    public DeviceMajorComparator(String name) {
        this(ANY_CLASS, name);
    }

    public DeviceMajorComparator(int majorDeviceClass, String name) {
        this.majorDeviceClass = majorDeviceClass;
        this.name = name;
    }

    public DeviceMajorComparator(int majorDeviceClass) {
        this(majorDeviceClass, null);
    }

    @Override
    public boolean match(BluetoothDevice device) {
        if (majorDeviceClass != ANY_CLASS && device.getBluetoothClass().getMajorDeviceClass() != majorDeviceClass)
            return false;
        return name == null || name.equals(device.getName());
    }

    public static DeviceMajorComparator anyDevice() { return new DeviceMajorComparator(ANY_CLASS, null); }
    public static DeviceMajorComparator audioVideo() { return new DeviceMajorComparator(Major.AUDIO_VIDEO); }
    public static DeviceMajorComparator computer() { return new DeviceMajorComparator(Major.COMPUTER); }
    public static DeviceMajorComparator health() { return new DeviceMajorComparator(Major.HEALTH); }
    public static DeviceMajorComparator imaging() { return new DeviceMajorComparator(Major.IMAGING); }
    public static DeviceMajorComparator misc() { return new DeviceMajorComparator(Major.MISC); }
    public static DeviceMajorComparator networking() { return new DeviceMajorComparator(Major.NETWORKING); }
    public static DeviceMajorComparator peripheral() { return new DeviceMajorComparator(Major.PERIPHERAL); }
    public static DeviceMajorComparator phone() { return new DeviceMajorComparator(Major.PHONE); }
    public static DeviceMajorComparator toy() { return new DeviceMajorComparator(Major.TOY); }
    public static DeviceMajorComparator uncategorized() { return new DeviceMajorComparator(Major.UNCATEGORIZED); }
    public static DeviceMajorComparator wearable() { return new DeviceMajorComparator(Major.WEARABLE); }
}
