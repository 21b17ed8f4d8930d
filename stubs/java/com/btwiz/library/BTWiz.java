// Replacement of BTWiz's BTWiz (see README), written from the binding's calls: one process-wide state for discovery,
// lookups, client connections, a listening server and the open sockets.
package com.btwiz.library;

import android.bluetooth.BluetoothAdapter;
import android.bluetooth.BluetoothDevice;
import android.bluetooth.BluetoothProfile;
import android.bluetooth.BluetoothServerSocket;
import android.bluetooth.BluetoothSocket;
import android.content.BroadcastReceiver;
import android.content.Context;
import android.content.Intent;
import android.content.IntentFilter;
import android.os.ParcelUuid;
import java.io.IOException;
import java.util.ArrayList;
import java.util.Arrays;
import java.util.List;
import java.util.Set;
import java.util.UUID;

public class BTWiz {
    private static final UUID SPP = UUID.fromString("00001101-0000-1000-8000-00805F9B34FB");
    private static volatile BluetoothAdapter adapter;
    private static UUID appUuid = UUID.randomUUID();
    private static final ArrayList<BluetoothDevice> discovered = new ArrayList<>();
    private static final List<BTSocket> openSockets = new ArrayList<>();
    private static volatile DiscoveryStatus discoveryStatus = DiscoveryStatus.NOT_STARTED;
    private static volatile boolean protectAgainstDuplicates;
    static volatile boolean autoOpenSocketStreams;
    private static volatile boolean connecting;
    private static volatile BluetoothServerSocket serverSocket;
    private static Discovery discovery;

    public static synchronized void init(Context context) throws DeviceNotSupportBluetooth {
        if (adapter != null)
            return;
        adapter = BluetoothAdapter.getDefaultAdapter();
        if (adapter == null)
            throw new DeviceNotSupportBluetooth();
    }

    private static BluetoothAdapter adapter() {
        BluetoothAdapter a = adapter;
        if (a == null)
            throw new IllegalStateException("BTWiz.init(Context) was not called");
        return a;
    }

    public static boolean isEnabled(Context context) throws DeviceNotSupportBluetooth {
        init(context);
        return adapter().isEnabled();
    }

    public static BluetoothAdapter getBluetoothAdapter() {
        return adapter;
    }

    public static Intent enableBTIntent() {
        return new Intent(BluetoothAdapter.ACTION_REQUEST_ENABLE);
    }

    public static Intent enableBTDiscoverabilityIntent() {
        return new Intent(BluetoothAdapter.ACTION_REQUEST_DISCOVERABLE);
    }

    public static Intent enableBTDiscoverabilityIntent(int seconds) {
        return enableBTDiscoverabilityIntent().putExtra(BluetoothAdapter.EXTRA_DISCOVERABLE_DURATION, seconds);
    }

    public static Intent enableBTDiscoverabilityIntentForEver() {
        return enableBTDiscoverabilityIntent(0);
    }

    public static Set<BluetoothDevice> getAllBondedDevices(Context context) {
        return adapter().getBondedDevices();
    }

    public static BluetoothDevice findBondedDevice(Context context, IDeviceComparator comparator) {
        for (BluetoothDevice device : getAllBondedDevices(context))
            if (comparator.match(device))
                return device;
        return null;
    }

    // Discovery

    /** Reports one discovery, from the radio's broadcasts, to the app's runnable and listener. */
    private static final class Discovery extends BroadcastReceiver {
        private final Runnable onFinished;
        private final IDeviceLookupListener listener;
        private volatile boolean started, ended, handedOn;
        volatile boolean cancelled;

        Discovery(Runnable onFinished, IDeviceLookupListener listener) {
            this.onFinished = onFinished;
            this.listener = listener;
        }

        @Override
        public void onReceive(Context context, Intent intent) {
            if (BluetoothAdapter.ACTION_DISCOVERY_STARTED.equals(intent.getAction()))
                started = true;
            if (ended || !started)
                return;
            if (BluetoothDevice.ACTION_FOUND.equals(intent.getAction()))
                found(context, intent.<BluetoothDevice>getParcelableExtra(BluetoothDevice.EXTRA_DEVICE));
            else if (BluetoothAdapter.ACTION_DISCOVERY_FINISHED.equals(intent.getAction()))
                finish(context);
        }

        private void found(Context context, BluetoothDevice device) {
            synchronized (discovered) {
                if (protectAgainstDuplicates && deviceAlreadyInList(device))
                    return;
                discovered.add(device);
            }
            IDeviceLookupListener target = listener;
            if (listener instanceof IFindAndCompareListener) {
                if (!((IFindAndCompareListener) listener).match(device))
                    return;
                target = ((IFindAndCompareListener) listener).getLookupListener();
            }
            if (target == null)
                return;
            handedOn = true;
            if (!target.onDeviceFound(device, device.getBondState() == BluetoothDevice.BOND_BONDED))
                adapter().cancelDiscovery();
        }

        private void finish(Context context) {
            end(context);
            if (onFinished != null)
                onFinished.run();
            if (listener != null && !handedOn)
                listener.onDeviceNotFound(cancelled);
        }

        void end(Context context) {
            ended = true;
            context.unregisterReceiver(this);
            synchronized (BTWiz.class) {
                if (discovery == this) {
                    discovery = null;
                    discoveryStatus = DiscoveryStatus.FINISHED;
                }
            }
        }
    }

    public static boolean startDiscoveryAsync(Context context) {
        return startDiscoveryAsync(context, null, null);
    }

    public static boolean startDiscoveryAsync(Context context, Runnable onFinished) {
        return startDiscoveryAsync(context, onFinished, null);
    }

    public static boolean startDiscoveryAsync(Context context, Runnable onFinished, IDeviceLookupListener listener) {
        BluetoothAdapter a = adapter();
        if (!a.isEnabled())
            return false;
        Discovery d = new Discovery(onFinished, listener);
        synchronized (BTWiz.class) {
            if (discovery != null)
                stopDiscovery(context);
            synchronized (discovered) {
                discovered.clear();
            }
            IntentFilter filter = new IntentFilter(BluetoothAdapter.ACTION_DISCOVERY_STARTED);
            filter.addAction(BluetoothDevice.ACTION_FOUND);
            filter.addAction(BluetoothAdapter.ACTION_DISCOVERY_FINISHED);
            context.registerReceiver(d, filter);
            discovery = d;
            discoveryStatus = DiscoveryStatus.STARTED;
        }
        if (!a.startDiscovery()) {
            d.end(context);
            return false;
        }
        return true;
    }

    public static DiscoveryStatus getDiscoveryStatus() {
        return discoveryStatus;
    }

    public static ArrayList<BluetoothDevice> getAllDiscoveredDevices() {
        synchronized (discovered) {
            return new ArrayList<>(discovered);
        }
    }

    public static void setProtectAgainstDuplicates(boolean protect) {
        protectAgainstDuplicates = protect;
    }

    protected static boolean deviceAlreadyInList(BluetoothDevice device) {
        synchronized (discovered) {
            for (BluetoothDevice d : discovered)
                if (d.getAddress().equals(device.getAddress()))
                    return true;
            return false;
        }
    }

    /** Cancels the radio's discovery; the listener hears of it when the discovery finishes. */
    public static synchronized void cancelDiscovery(Context context) {
        if (discovery != null)
            discovery.cancelled = true;
        adapter().cancelDiscovery();
    }

    /** Cancels the discovery and ends its reporting at once. */
    public static synchronized void stopDiscovery(Context context) {
        cancelDiscovery(context);
        if (discovery != null)
            discovery.end(context);
    }

    // Lookups

    public static void lookupDeviceAsync(Context context, IDeviceComparator comparator, IDeviceLookupListener listener, boolean discover) {
        BluetoothDevice bonded = findBondedDevice(context, comparator);
        if (bonded != null)
            listener.onDeviceFound(bonded, true);
        else if (discover)
            discoverBTDeviceAsync(context, comparator, listener);
        else
            listener.onDeviceNotFound(false);
    }

    public static boolean discoverBTDeviceAsync(Context context, IDeviceComparator comparator, IDeviceLookupListener listener) {
        if (startDiscoveryAsync(context, null, new FindAndCompareListener(listener, comparator)))
            return true;
        listener.onDeviceNotFound(false);
        return false;
    }

    // Client connections

    public static void connectAsClientAsync(Context context, BluetoothDevice device, IDeviceConnectionListener listener) {
        connectAsClientAsync(context, device, listener, SecureMode.SECURE, appUuid);
    }

    public static void connectAsClientAsync(Context context, BluetoothDevice device, IDeviceConnectionListener listener,
            SecureMode secureMode, UUID uuid) {
        BluetoothAdapter a = adapter();
        new Thread(() -> {
            a.cancelDiscovery();
            markConnecting(true);
            BluetoothSocket socket;
            try {
                socket = connect(context, device, secureMode, uuid);
            } catch (IOException e) {
                listener.onConnectionError(e, "Could not connect to " + device.getAddress() + ": " + e.getMessage());
                return;
            } finally {
                markConnecting(false);
            }
            listener.onConnectSuccess(new BTSocket(socket));
        }, "BTWiz connect").start();
    }

    /** With a null UUID: the device's UUIDs, then the app's, then the hidden createRfcommSocket. */
    private static BluetoothSocket connect(Context context, BluetoothDevice device, SecureMode secureMode, UUID uuid) throws IOException {
        List<UUID> uuids = new ArrayList<>();
        if (uuid != null) {
            uuids.add(uuid);
        } else {
            UUID[] supported = getSupportedUuids(context, device);
            if (supported != null)
                uuids.addAll(Arrays.asList(supported));
            uuids.add(appUuid);
        }
        IOException error = null;
        for (UUID u : uuids) {
            BluetoothSocket socket = secureMode == SecureMode.INSECURE
                    ? device.createInsecureRfcommSocketToServiceRecord(u) : device.createRfcommSocketToServiceRecord(u);
            try {
                socket.connect();
                return socket;
            } catch (IOException e) {
                error = e;
                socket.close();
            }
        }
        BluetoothSocket fallback = uuid == null ? createRfcommSocketViaReflection(device) : null;
        if (fallback != null) {
            fallback.connect();
            return fallback;
        }
        throw error;
    }

    protected static BluetoothSocket createRfcommSocketViaReflection(BluetoothDevice device) {
        try {
            return (BluetoothSocket) device.getClass().getMethod("createRfcommSocket", int.class).invoke(device, 1);
        } catch (ReflectiveOperationException e) {
            return null;
        }
    }

    public static void markConnecting(boolean isConnecting) {
        connecting = isConnecting;
    }

    public static void setUuid(UUID uuid) {
        if (uuid == null)
            throw new IllegalArgumentException("uuid must not be null");
        appUuid = uuid;
    }

    public static void setUuidToSPP() {
        setUuid(SPP);
    }

    public static UUID getAppUUID() {
        return appUuid;
    }

    public static UUID[] getSupportedUuids(Context context, BluetoothDevice device) {
        ParcelUuid[] uuids = device.getUuids();
        if (uuids == null || uuids.length == 0)
            return null;
        UUID[] result = new UUID[uuids.length];
        for (int i = 0; i < uuids.length; i++)
            result[i] = uuids[i].getUuid();
        return result;
    }

    // Server

    public static void listenForConnectionsAsync(String name, IAcceptListener listener) {
        listenForConnectionsAsync(name, listener, SecureMode.SECURE);
    }

    public static void listenForConnectionsAsync(String name, IAcceptListener listener, SecureMode secureMode) {
        adapter();
        new Thread(() -> {
            try {
                createBTServerSocket(name, secureMode);
            } catch (IOException e) {
                listener.onError(e, "Could not listen for connections: " + e.getMessage());
                return;
            }
            while (serverSocket != null && acceptConnection(listener)) {
            }
        }, "BTWiz listen").start();
    }

    public static void createBTServerSocket(String name, SecureMode secureMode) throws IOException {
        Utils.assertNotUIThread();
        stopListening();
        serverSocket = secureMode == SecureMode.INSECURE
                ? adapter().listenUsingInsecureRfcommWithServiceRecord(name, appUuid)
                : adapter().listenUsingRfcommWithServiceRecord(name, appUuid);
    }

    public static BluetoothServerSocket getBTServerSocket() {
        return serverSocket;
    }

    /** Blocks for one connection; an accept error (not a stop) goes to the listener. */
    public static boolean acceptConnection(IAcceptListener listener) {
        Utils.assertNotUIThread();
        BluetoothServerSocket server = serverSocket;
        if (server == null)
            return false;
        BluetoothSocket socket;
        try {
            socket = server.accept();
        } catch (IOException e) {
            if (serverSocket == server)
                listener.onError(e, "Could not accept a connection: " + e.getMessage());
            return false;
        }
        listener.onNewConnectionAccepted(new BTSocket(socket));
        return true;
    }

    public static void stopListening() {
        BluetoothServerSocket server = serverSocket;
        serverSocket = null;
        if (server != null) {
            try {
                server.close();
            } catch (IOException e) {
                // closed already
            }
        }
    }

    // Cleanup

    public static void registerForCleanup(BTSocket socket) {
        synchronized (openSockets) {
            openSockets.add(socket);
        }
    }

    public static void closeAllOpenSockets() {
        List<BTSocket> sockets;
        synchronized (openSockets) {
            sockets = new ArrayList<>(openSockets);
            openSockets.clear();
        }
        for (BTSocket socket : sockets)
            socket.close();
    }

    public static void setAutoOpenSocketStreams(boolean autoOpen) {
        autoOpenSocketStreams = autoOpen;
    }

    public static void closeProfileProxy(int profile, BluetoothProfile proxy) {
        adapter().closeProfileProxy(profile, proxy);
    }

    public static void cleanup(Context context) {
        synchronized (BTWiz.class) {
            if (adapter != null)
                stopDiscovery(context);
            adapter = null;
        }
        stopListening();
        closeAllOpenSockets();
    }
}
