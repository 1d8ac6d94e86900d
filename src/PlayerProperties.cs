using UnityEngine;

public class PlayerProperties : MonoBehaviour {

	public static float playerHealth;				// Player Health, 1000 when full.

	public GameObject GunTT;						// Pistol.
	public GameObject GunMachine;					// Machine Gun.
	public GameObject RL;							// Rocket Launcher.

	// Every level starts at full health.
	public virtual void loadPlayerProperties(){
		playerHealth = 1000;
	}
}
