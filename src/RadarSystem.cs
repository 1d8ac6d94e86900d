using UnityEngine;

// The player's radar, switched off while paused or dead.
public class RadarSystem : MonoBehaviour {
}
