// Stand-in for Android's android.bluetooth.BluetoothProfile: a profile proxy handed back to closeProfileProxy.
package android.bluetooth;

public interface BluetoothProfile {
}
