/*
 * Destroys the GameObject this is attached to, along with its children, when OnBackButton is
 * called.
 */
using UnityEngine;

public class ScreenOnBack : MonoBehaviour {

    void OnBackButton() {
        Destroy(gameObject);
    }
}
