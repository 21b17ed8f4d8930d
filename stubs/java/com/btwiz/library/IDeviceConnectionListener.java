// Replacement of BTWiz's IDeviceConnectionListener (see README), written from the binding's calls.
package com.btwiz.library;

public interface IDeviceConnectionListener {
    void onConnectSuccess(BTSocket btConnection);
    void onConnectionError(Exception e, String message);
}
