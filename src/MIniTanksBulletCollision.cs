using UnityEngine;

public class MIniTanksBulletCollision : MonoBehaviour {

	[System.NonSerialized]
	public static bool isDrawBloodTexture = false;	// Player Hit, Blood Drawn Over The HUD.
}
