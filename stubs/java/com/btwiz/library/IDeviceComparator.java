// Replacement of BTWiz's IDeviceComparator (see README), written from the binding's calls.
package com.btwiz.library;

public interface IDeviceComparator {
    boolean match(android.bluetooth.BluetoothDevice device);
}
