// Replacement of BTWiz's BTSocket (see README): a connected Bluetooth socket, read and written asynchronously.
package com.btwiz.library;

import android.bluetooth.BluetoothSocket;
import java.io.IOException;
import java.io.InputStream;
import java.io.OutputStream;

public class BTSocket {
    private final BluetoothSocket socket;
    private InputStream in;
    private OutputStream out;

    public BTSocket(BluetoothSocket socket) {
        this.socket = socket;
        BTWiz.registerForCleanup(this);
        if (BTWiz.autoOpenSocketStreams) {
            try {
                openStreams();
            } catch (IOException e) {
                // opened again, with the error reported, by the first read or write
            }
        }
    }

    private synchronized void openStreams() throws IOException {
        if (in == null) {
            in = socket.getInputStream();
            out = socket.getOutputStream();
        }
    }

    /** Reads once into buffer on a background thread; end of stream is an error. */
    public void readAsync(byte[] buffer, IReadListener listener) {
        new Thread(() -> {
            int read = 0;
            IOException error = null;
            try {
                openStreams();
                read = in.read(buffer);
                if (read < 0)
                    throw new IOException("The connection was closed by the remote device");
            } catch (IOException e) {
                error = e;
            }
            if (error != null)
                listener.onError(Math.max(read, 0), error);
            else
                listener.onSuccess(read);
        }, "BTSocket read").start();
    }

    public void writeAsync(byte[] buffer, IWriteListener listener) {
        new Thread(() -> {
            IOException error = null;
            try {
                openStreams();
                out.write(buffer);
                out.flush();
            } catch (IOException e) {
                error = e;
            }
            if (error != null)
                listener.onError(error);
            else
                listener.onSuccess();
        }, "BTSocket write").start();
    }

    public void close() {
        try {
            socket.close();
        } catch (IOException e) {
            // closed already
        }
    }
}
