// Stand-in for Android's android.os.Parcelable: what an intent extra may hold.
package android.os;

public interface Parcelable {
}
