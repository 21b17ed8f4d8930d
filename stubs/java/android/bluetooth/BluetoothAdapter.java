// Stand-in for Android's android.bluetooth.BluetoothAdapter, with the radio it drives. The radio is set by system
// properties read at each use: btstub.state (on, off, none), btstub.devices (the devices in range, see
// BluetoothDevice). Discovery runs on its own thread and reports through broadcasts; RFCOMM runs over loopback TCP.
package android.bluetooth;

import android.content.Context;
import android.content.Intent;
import java.io.IOException;
import java.util.LinkedHashSet;
import java.util.Set;
import java.util.UUID;

public final class BluetoothAdapter {
    public static final String ACTION_REQUEST_ENABLE = "android.bluetooth.adapter.action.REQUEST_ENABLE";
    public static final String ACTION_REQUEST_DISCOVERABLE = "android.bluetooth.adapter.action.REQUEST_DISCOVERABLE";
    public static final String EXTRA_DISCOVERABLE_DURATION = "android.bluetooth.adapter.extra.DISCOVERABLE_DURATION";
    public static final String ACTION_DISCOVERY_STARTED = "android.bluetooth.adapter.action.DISCOVERY_STARTED";
    public static final String ACTION_DISCOVERY_FINISHED = "android.bluetooth.adapter.action.DISCOVERY_FINISHED";

    private static final BluetoothAdapter adapter = new BluetoothAdapter();
    private volatile Thread discovery;
    private Thread lastDiscovery;

    private BluetoothAdapter() {
    }

    private static String state() {
        return System.getProperty("btstub.state", "on");
    }

    public static BluetoothAdapter getDefaultAdapter() {
        return "none".equals(state()) ? null : adapter;
    }

    public boolean isEnabled() {
        return "on".equals(state());
    }

    public Set<BluetoothDevice> getBondedDevices() {
        Set<BluetoothDevice> bonded = new LinkedHashSet<>();
        if (isEnabled())
            for (BluetoothDevice d : BluetoothDevice.inRange())
                if (d.getBondState() == BluetoothDevice.BOND_BONDED)
                    bonded.add(d);
        return bonded;
    }

    /** A cancelled discovery that is still ending sends its finished broadcast before a new one starts. */
    public boolean startDiscovery() {
        if (!isEnabled())
            return false;
        Thread previous;
        synchronized (this) {
            previous = lastDiscovery;
            discovery = null;
        }
        try {
            if (previous != null && previous != Thread.currentThread())
                previous.join(2000);
        } catch (InterruptedException e) {
            return false;
        }
        synchronized (this) {
            Thread t = new Thread(this::discover, "bluetooth discovery");
            discovery = t;
            lastDiscovery = t;
            t.setDaemon(true);
            t.start();
        }
        return true;
    }

    private void discover() {
        Context.sendSystemBroadcast(new Intent(ACTION_DISCOVERY_STARTED));
        for (BluetoothDevice d : BluetoothDevice.inRange()) {
            try {
                Thread.sleep(20); // an inquiry takes its time
            } catch (InterruptedException e) {
                break;
            }
            if (discovery != Thread.currentThread())
                break;
            Context.sendSystemBroadcast(new Intent(BluetoothDevice.ACTION_FOUND).putExtra(BluetoothDevice.EXTRA_DEVICE, d));
        }
        synchronized (this) {
            if (discovery == Thread.currentThread())
                discovery = null;
        }
        Context.sendSystemBroadcast(new Intent(ACTION_DISCOVERY_FINISHED));
    }

    public synchronized boolean cancelDiscovery() {
        discovery = null;
        return true;
    }

    public BluetoothServerSocket listenUsingRfcommWithServiceRecord(String name, UUID uuid) throws IOException {
        return new BluetoothServerSocket(uuid);
    }

    public BluetoothServerSocket listenUsingInsecureRfcommWithServiceRecord(String name, UUID uuid) throws IOException {
        return new BluetoothServerSocket(uuid);
    }

    public void closeProfileProxy(int profile, BluetoothProfile proxy) {
    }
}
