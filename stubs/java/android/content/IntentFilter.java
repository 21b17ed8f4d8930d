// Stand-in for Android's android.content.IntentFilter: the actions a receiver takes.
package android.content;

import java.util.ArrayList;

public class IntentFilter {
    private final ArrayList<String> actions = new ArrayList<>();

    public IntentFilter(String action) {
        addAction(action);
    }

    public final void addAction(String action) {
        actions.add(action);
    }

    public final boolean hasAction(String action) {
        return actions.contains(action);
    }
}
