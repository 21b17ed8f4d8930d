// Replacement of BTWiz's DeviceNotSupportBluetooth (see README): the device has no Bluetooth adapter.
package com.btwiz.library;

public class DeviceNotSupportBluetooth extends Exception {
    public DeviceNotSupportBluetooth() {
        super("This device does not support Bluetooth");
    }
}
