// Replacement of BTWiz's IWriteListener (see README), written from the binding's calls.
package com.btwiz.library;

public interface IWriteListener {
    void onError(java.io.IOException e);
    void onSuccess();
}
