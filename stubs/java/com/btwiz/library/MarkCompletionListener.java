// Replacement of BTWiz's MarkCompletionListener (see README): a Runnable that marks a discovery done.
package com.btwiz.library;

public class MarkCompletionListener implements Runnable {
    private boolean done;

    @Override
    public synchronized void run() {
        done = true;
        notifyAll();
    }

    public synchronized void blockUntilCompletion() throws InterruptedException {
        while (!done)
            wait();
    }

    public synchronized boolean discoveryHasCompleted() {
        return done;
    }
}
