// Replacement of BTWiz's IDeviceLookupListener (see README), written from the binding's calls.
package com.btwiz.library;

public interface IDeviceLookupListener {
    boolean onDeviceFound(android.bluetooth.BluetoothDevice device, boolean isBonded);
    void onDeviceNotFound(boolean lookupWasCancelled);
}
