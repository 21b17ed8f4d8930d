// Replacement of BTWiz's FindAndCompareListener (see README): hands on only the devices its comparator matches.
package com.btwiz.library;

import android.bluetooth.BluetoothDevice;

public class FindAndCompareListener implements IDeviceLookupListener, IFindAndCompareListener {
    private final IDeviceLookupListener listener;
    private final IDeviceComparator comparator;

    public FindAndCompareListener(IDeviceLookupListener listener, IDeviceComparator comparator) {
        this.listener = listener;
        this.comparator = comparator;
    }

    @Override
    public IDeviceLookupListener getLookupListener() {
        return listener;
    }

    @Override
    public boolean match(BluetoothDevice device) {
        return comparator.match(device);
    }

    @Override
    public boolean onDeviceFound(BluetoothDevice device, boolean isBonded) {
        return !match(device) || listener.onDeviceFound(device, isBonded);
    }

    @Override
    public void onDeviceNotFound(boolean lookupWasCancelled) {
        listener.onDeviceNotFound(lookupWasCancelled);
    }
}
