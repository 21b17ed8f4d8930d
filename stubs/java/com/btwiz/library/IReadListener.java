// Replacement of BTWiz's IReadListener (see README), written from the binding's calls.
package com.btwiz.library;

public interface IReadListener {
    void onError(int bytesRead, java.io.IOException e);
    void onSuccess(int bytesRead);
}
