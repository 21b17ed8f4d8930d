// Stand-in for Android's android.bluetooth.BluetoothSocket: an RFCOMM connection carried over loopback TCP.
package android.bluetooth;

import java.io.IOException;
import java.io.InputStream;
import java.io.OutputStream;
import java.net.InetAddress;
import java.net.Socket;
import java.util.UUID;

public final class BluetoothSocket implements java.io.Closeable {
    private final BluetoothDevice device;
    private final UUID uuid;
    private final int channel;
    private volatile Socket socket;

    BluetoothSocket(BluetoothDevice device, UUID uuid, int channel) {
        this.device = device;
        this.uuid = uuid;
        this.channel = channel;
    }

    BluetoothSocket(BluetoothDevice device, Socket connected) {
        this(device, null, 0);
        socket = connected;
    }

    public void connect() throws IOException {
        int port = BluetoothServerSocket.port(uuid, channel);
        if (port < 0)
            throw new IOException("Service discovery failed: no service " + (uuid != null ? uuid : "on channel " + channel) + " on " + device);
        socket = new Socket(InetAddress.getLoopbackAddress(), port);
    }

    public InputStream getInputStream() throws IOException {
        if (socket == null)
            throw new IOException("socket not connected");
        return socket.getInputStream();
    }

    public OutputStream getOutputStream() throws IOException {
        if (socket == null)
            throw new IOException("socket not connected");
        return socket.getOutputStream();
    }

    @Override
    public void close() throws IOException {
        if (socket != null)
            socket.close();
    }
}
