// Replacement of BTWiz's IConnectListener (see README), written from the binding's calls.
package com.btwiz.library;

public interface IConnectListener {
    void onError(java.io.IOException e);
    void onSuccess();
}
