/*
 * Show activates the popup and stores an optional callback; Hide runs that callback at most once,
 * clears it, then deactivates the popup.
 */
using UnityEngine;

public class PermissionPopup : MonoBehaviour {
    private System.Action callback;
    
    public void Show(System.Action hideCallback = null) {
        callback = hideCallback;
        gameObject.SetActive(true);
    }

    public void Hide() {
        if (callback != null) {
            callback();
            callback = null;
        }
        
        gameObject.SetActive(false);
    }
}
