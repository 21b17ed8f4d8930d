// Replacement of BTWiz's SecureMode (see README): secure or insecure RFCOMM.
package com.btwiz.library;

public enum SecureMode {
    SECURE, INSECURE
}
