/*
 * Declares two callbacks that implementers receive, each keyed by a string id: connection status
 * changes and incoming data readings.
 */
using UnityEngine;

public interface BLECallback
{
    void onConnectionChange(string id, int status);
    void onData(string id, double x, double y, int bat, int temp);
}
