using UnityEngine;

// The player's movement controls, switched off while paused or dead.
public class FirstPersonControl : MonoBehaviour {
}
