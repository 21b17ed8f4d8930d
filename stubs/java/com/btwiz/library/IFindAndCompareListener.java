// Replacement of BTWiz's IFindAndCompareListener (see README), written from the binding's calls.
package com.btwiz.library;

public interface IFindAndCompareListener {
    IDeviceLookupListener getLookupListener();
    boolean match(android.bluetooth.BluetoothDevice device);
}
