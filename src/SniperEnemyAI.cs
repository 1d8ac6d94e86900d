using UnityEngine;

public class SniperEnemyAI : MonoBehaviour {

	[System.NonSerialized]
	public static bool enemiesStop = false;			// All Enemies Stopped, Gameplay HUD Hidden.
}
