// Replacement of BTWiz's IAcceptListener (see README), written from the binding's calls.
package com.btwiz.library;

public interface IAcceptListener {
    void onError(Exception e, String message);
    void onNewConnectionAccepted(BTSocket btConnection);
}
