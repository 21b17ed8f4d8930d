// Stand-in for Android's android.bluetooth.BluetoothDevice, a device in range of the radio stand-in. The devices in
// range come from the text file named by the system property btstub.devices (else devices.txt shipped with these
// classes): one a line, "address, name, major class, bonded (yes/no)"; # starts a comment.
package android.bluetooth;

import android.os.ParcelUuid;
import android.os.Parcelable;
import java.io.BufferedReader;
import java.io.FileInputStream;
import java.io.IOException;
import java.io.InputStream;
import java.io.InputStreamReader;
import java.io.UncheckedIOException;
import java.nio.charset.StandardCharsets;
import java.util.ArrayList;
import java.util.List;
import java.util.UUID;

public final class BluetoothDevice implements Parcelable {
    public static final String ACTION_FOUND = "android.bluetooth.device.action.FOUND";
    public static final String EXTRA_DEVICE = "android.bluetooth.device.extra.DEVICE";
    public static final int BOND_NONE = 10;
    public static final int BOND_BONDED = 12;

    private final String address;
    private final String name;
    private final BluetoothClass bluetoothClass;
    private final boolean bonded;

    BluetoothDevice(String address, String name, int major, boolean bonded) {
        this.address = address;
        this.name = name;
        this.bluetoothClass = new BluetoothClass(major);
        this.bonded = bonded;
    }

    static List<BluetoothDevice> inRange() {
        String file = System.getProperty("btstub.devices");
        List<BluetoothDevice> devices = new ArrayList<>();
        try (InputStream in = file == null ? BluetoothDevice.class.getResourceAsStream("/devices.txt") : new FileInputStream(file);
             BufferedReader reader = new BufferedReader(new InputStreamReader(in, StandardCharsets.UTF_8))) {
            for (String line; (line = reader.readLine()) != null; ) {
                line = line.replaceAll("#.*", "").trim();
                if (line.isEmpty())
                    continue;
                String[] f = line.split("\\s*,\\s*");
                devices.add(new BluetoothDevice(f[0], f[1], Integer.decode(f[2]), "yes".equalsIgnoreCase(f[3])));
            }
        } catch (IOException e) {
            throw new UncheckedIOException(e);
        }
        return devices;
    }

    public String getAddress() {
        return address;
    }

    public String getName() {
        return name;
    }

    public BluetoothClass getBluetoothClass() {
        return bluetoothClass;
    }

    public int getBondState() {
        return bonded ? BOND_BONDED : BOND_NONE;
    }

    /** The services listening now (the peer runs this same app); null when none. */
    public ParcelUuid[] getUuids() {
        List<UUID> services = BluetoothServerSocket.services();
        if (services.isEmpty())
            return null;
        ParcelUuid[] uuids = new ParcelUuid[services.size()];
        for (int i = 0; i < uuids.length; i++)
            uuids[i] = new ParcelUuid(services.get(i));
        return uuids;
    }

    public BluetoothSocket createRfcommSocketToServiceRecord(UUID uuid) throws IOException {
        return new BluetoothSocket(this, uuid, 0);
    }

    public BluetoothSocket createInsecureRfcommSocketToServiceRecord(UUID uuid) throws IOException {
        return new BluetoothSocket(this, uuid, 0);
    }

    /** Hidden on Android: a socket to the channel-th listening service. */
    public BluetoothSocket createRfcommSocket(int channel) throws IOException {
        return new BluetoothSocket(this, null, channel);
    }

    @Override
    public boolean equals(Object o) {
        return o instanceof BluetoothDevice && ((BluetoothDevice) o).address.equals(address);
    }

    @Override
    public int hashCode() {
        return address.hashCode();
    }

    @Override
    public String toString() {
        return address;
    }
}
