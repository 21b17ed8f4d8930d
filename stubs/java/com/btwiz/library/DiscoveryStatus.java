// Replacement of BTWiz's DiscoveryStatus (see README).
package com.btwiz.library;

public enum DiscoveryStatus {
    NOT_STARTED, STARTED, FINISHED
}
