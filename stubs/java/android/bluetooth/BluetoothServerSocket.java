// Stand-in for Android's android.bluetooth.BluetoothServerSocket: a service listening under a UUID, on a loopback
// TCP port. The services listening in this process are the ones a device in range offers.
package android.bluetooth;

import java.io.IOException;
import java.net.InetAddress;
import java.net.ServerSocket;
import java.util.ArrayList;
import java.util.LinkedHashMap;
import java.util.List;
import java.util.UUID;

public final class BluetoothServerSocket implements java.io.Closeable {
    private static final LinkedHashMap<UUID, Integer> listening = new LinkedHashMap<>();
    private final UUID uuid;
    private final ServerSocket server;

    BluetoothServerSocket(UUID uuid) throws IOException {
        this.uuid = uuid;
        server = new ServerSocket(0, 50, InetAddress.getLoopbackAddress());
        synchronized (listening) {
            listening.put(uuid, server.getLocalPort());
        }
    }

    static List<UUID> services() {
        synchronized (listening) {
            return new ArrayList<>(listening.keySet());
        }
    }

    /** The port of the service with this UUID, or else of the channel-th service; -1 when none listens. */
    static int port(UUID uuid, int channel) {
        synchronized (listening) {
            if (uuid != null)
                return listening.getOrDefault(uuid, -1);
            List<Integer> ports = new ArrayList<>(listening.values());
            return channel >= 1 && channel <= ports.size() ? ports.get(channel - 1) : -1;
        }
    }

    public BluetoothSocket accept() throws IOException {
        return new BluetoothSocket(null, server.accept());
    }

    @Override
    public void close() throws IOException {
        synchronized (listening) {
            listening.remove(uuid, server.getLocalPort());
        }
        server.close();
    }
}
