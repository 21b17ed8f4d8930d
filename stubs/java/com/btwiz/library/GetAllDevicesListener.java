// Replacement of BTWiz's GetAllDevicesListener (see README): collects every device found.
package com.btwiz.library;

import android.bluetooth.BluetoothDevice;
import java.util.ArrayList;

public class GetAllDevicesListener implements IDeviceLookupListener {
    private final ArrayList<BluetoothDevice> all = new ArrayList<>();

    @Override
    public synchronized boolean onDeviceFound(BluetoothDevice device, boolean isBonded) {
        all.add(device);
        return true;
    }

    @Override
    public void onDeviceNotFound(boolean lookupWasCancelled) {
    }

    public synchronized ArrayList<BluetoothDevice> getAll() {
        return new ArrayList<>(all);
    }
}
