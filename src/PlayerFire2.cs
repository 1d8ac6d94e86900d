/*
 * Runs the player's shooting and touch HUD. OnGUI draws the health bar, crosshair and pause or
 * game-over screens, and while play is live DrawGamePlayGUI reads the fire button and starts the
 * CameraJerk coroutine. CameraJerk spends ammunition for the selected weapon (TT, machine gun or
 * RL rockets), calls checkHit, then calls ReloadWeapon once a magazine is empty. checkHit casts a
 * ray from the main camera's centre into the shared hit field and hands off by the collider's tag
 * to the Hit and destruction handlers, which all read that field. Update runs distance triggers,
 * and self-rescheduling Invoke timers raise ambient-audio flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof(CharacterController))]
public class PlayerFire2 : MonoBehaviour
{		
	
	public GameObject prefebFireEffect;
	public GameObject prefebTerrain;
	public GameObject rlRocket;
	public GameObject prefebRLPartical;
	public GameObject gunFireFlamePos;
	public GameObject gunFireFlame;
	/// <summary>
	/// Most recent rocket copy spawned by CameraJerk; each new shot overwrites the reference.
	/// </summary>
	GameObject prefebRL;
	public GameObject prefabExplosion;	
	public GameObject enemyRegdollPrefab;
	public GameObject enemyFirePos;
	public GameObject zombie;
	public GameObject JoystickBG;
	public GameObject JoystickGameObj;
	public GameObject touchPad;
	public GameObject metalEffect;
	public GameObject concreteEffect;		
	public GameObject dirtEffect;
	public GameObject bloodEffect;
	public GameObject brokenWall1;
	public GameObject brokenWall2;
	public GameObject brokenWall3;
	
	public GameObject wall1;
	public GameObject wall2;
	public GameObject wall3;
	
	public GameObject prefabBuildingFire;
	public GameObject prefabBuildingSmoke;
	
	public GameObject wall1Effect;
	public GameObject drums1;
	public GameObject wall2Effect;
	public GameObject drums2;
	public GameObject wall3Effect;
	public GameObject drums3;
	
	public int enemycounter;
	
	
	//BlastGameObject
	
	public GameObject rocket;
	
	/// <summary>
	/// Explosion most recently spawned by a hit handler; each handler schedules that object's
	/// destruction two seconds later, so overwriting the reference loses nothing.
	/// </summary>
	GameObject explosion;
	
	public GameObject HeliExplosion;
	public GameObject factoryExplosion;	
	public GameObject carExplosion;
	public GameObject Destroy_Factory;
	public GameObject Factory;
	public GameObject largefireins;		
	public GameObject destroyed_mrap_cougar4x4_veh;		
	public GameObject destroyed_mrap_cougar4x4_veh1;		
	public GameObject destroyed_3ds_file;		
	public GameObject destroyed_3ds_file1;		
	public GameObject destroyed_f16a;		
	public GameObject destroyed_f16b;		
	public GameObject destroyed_f16c;		
	public GameObject destroyed_f16d;
	public GameObject particlesstopsystem;
	private Vector2 touchDeltaPosition;	
	
	
	public object y;
	public object x;

	public  float speed = 0.8f;
	/// <summary>
	/// Remaining hit count per enemy, keyed by the Collider the ray struck; a collider with no
	/// entry counts as having 2.
	/// </summary>
	private Hashtable enemyPowers = new Hashtable();
	/// <summary>
	/// Both accessors use the current hit.collider as the key, so the property only means something
	/// after checkHit has filled hit. Example: a fresh enemy has no entry, the getter returns 2,
	/// and "enemyPower--" stores 1 under that collider.
	/// </summary>
	public int enemyPower { //Enemy health...., one count per enemy
		get { return enemyPowers.ContainsKey(hit.collider) ? (int)enemyPowers[hit.collider] : 2; }
		set { enemyPowers[hit.collider] = value; }
	}
	
	/// <summary>
	/// Machine-gun rounds left in the current magazine; ReloadWeapon refills it to 30 from
	/// countReload.
	/// </summary>
	public int playerGunBurst = 30;
	/// <summary>
	/// TT rounds left in the magazine; it refills to 8 without drawing on any reserve, which is why
	/// the HUD shows it against an infinity sign.
	/// </summary>
	public int DplayerGunBurst = 8;
	/// <summary>
	/// Rockets per load; it is only ever reset to 1, so every rocket shot goes through the reload
	/// path in CameraJerk.
	/// </summary>
	public int rlGunBurst = 1;
	
	/// <summary>
	/// Game time, truncated to whole seconds, that must pass before the machine gun fires again,
	/// the scope toggles or TT and GUN are shown by changeWeapon.
	/// </summary>
	public int timeReload;//player gun reload time
	public int DtimeReload;
	
	
	/// <summary>
	/// Next game time at which the RL button reacts; the TT path in CameraJerk writes it too.
	/// </summary>
	public float DFireTime;//Fire Button Response with   Hit Ray
	/// <summary>
	/// Reserve machine-gun rounds; each reload takes 30, so 240 allows eight refills before the gun
	/// can no longer fire.
	/// </summary>
	public int countReload = 240;//GunBurst....

	/// <summary>
	/// Rockets left in total, shown as "counterRL / 12" and reset to 12 in Start.
	/// </summary>
	public int counterRL = 12; //RL gun Burst....
	
	public int tankHealth;

	public int levelActive; //ref LevelSel
	/// <summary>
	/// Static fields are shared by all instances and keep their values when Application.LoadLevel
	/// reloads a scene.
	/// </summary>
	[System.NonSerialized]
	public static int mapActive; //ref LevelSel
	[System.NonSerialized]
	public static int stage=1; //ref LevelSel

	/// <summary>
	/// Result of the last checkHit raycast; the enemyPower property and every hit handler read it,
	/// so they must run right after checkHit in the same call.
	/// </summary>
	public RaycastHit hit;//fired from player....
	
	public	bool isLog = false;	
	
	/// <summary>
	/// Scope mode; toggled by the scope button and cleared when the TT weapon is chosen.
	/// </summary>
	[System.NonSerialized]
	public static bool isSnipper = false;
	/// <summary>
	/// Start does not reset this, so every button that reloads a scene clears it first, or the new
	/// scene would open paused.
	/// </summary>
	[System.NonSerialized]
	public static bool isPause = false;
	
	public	bool isRL;
	public	bool isReloadSec;
	public	bool isReloadDef;
	public	bool isReloadRL;	
	[System.NonSerialized]
	public static bool isRocketFire;
	public	bool istexFire= true;	
	
	public bool isAdsPause;
	public bool collectionActivation   ;
	public bool isDeathAds =true;
	public bool isPlayLevelExplosion =true;
	
	[System.NonSerialized]
	public static bool  maxdie = false;
	

	
	float alpha=0;
	
	[System.NonSerialized]
	public static bool correctWallHit = false; //for wall destroyer snipper..if hits the concret then true...
	
	public Texture snipper;
	public GUIText uiText;
	public PlayerProperties SPlayerProperties;

	
	public AudioClip ReloadSound;
	public AudioClip FireSound;
	public AudioClip TTFireSound;
	public AudioClip EmptyBurstSound;
	public AudioClip RLFireSound;	
	public AudioClip woodSound;
	public AudioClip metalSound;
	public AudioClip concreteSound;
	public AudioClip dirtSound;
	public AudioClip enemyDie1;
	public AudioClip enemyDie2;
	public AudioClip buttonClick;
	public AudioClip birdsAudio;
	public AudioClip crowAudio;
	public AudioClip windCrossing;
	public AudioClip explosionSound;
	public AudioClip playerBreathe;
	public AudioClip firstbulletreaction;

	public AnimationClip aniFire;
	public AnimationClip aniReload;
	public AnimationClip aniGetHit;
	public AnimationClip firstbullet;
	public AnimationClip hit1 ;
	public AnimationClip hit2 ;
	
	float SW;
	float SH;
	
	
	
	
	public GUISkin guiSkin;
	Texture texPause;	
	Texture texFire;
	public Texture Firetext;
	Texture texReload;
	Texture texSnipper;
	Texture texRL;
	Texture texSecGun;
	Texture texDifGun;
	
	
	
	Texture texStand;
	Texture texSit;
	Texture targetPointer;
	
	Texture texDReload;
	Texture clockBG;
	Texture clockFG;
	
	Texture texResume;
	Texture texRestart;
	Texture texMenu;
	Texture texBG;	
	Texture checkpointClear;
	Texture texZombie;
	Texture texPlayerBlood;
	Texture pause;
	Texture gameOver;
	

	public Texture saveyourhostage;
	public Texture missioncompleted;
	public Texture blastpicture;
	
	public Transform savehostagecube;
	public Transform missioncompletedcube;
	public Transform blastcube;
	public Transform particlescube;

	
	public float clockFGMaxWidth;
	public float currentHealth;

	float startTime;
	int btnHealthX;
	int btnHealthY;
	int btnHealthWidth;
	int btnHealthHeight;

	public GameObject cameraPos;
	public Vector3 cameraVec;

	
	/// <summary>
	/// Weapon ids compared against SelWeapon; the default selection of 2 starts the player on the
	/// machine gun.
	/// </summary>
	public int WEAPON_TT=1; //ref Emenu.js
	public int WEAPON_GUN=2;
	public int WEAPON_RL=3; 
	public int weaponblast=4;
	public int SelWeapon=2;
	
	Rect rectFire ;
	
	
	public  int zombieactive1;
	public  int zombieactive2;
	public  int zombieactive3;
	public  int zombieactive4;
	
	public CharacterController character;
	public FirstPersonControl fpcScript;
	
	bool zombieActive;
	[System.NonSerialized]
	public static float rotationSpeed = 130f;
	public bool isPlayBirdsAudio;
	public bool isPlayCrowAudio ;
	
	public bool isPlayWindCrossingAudio ;
	
	public bool isbreathe;
	
	public bool isHeli_Destroy;
	
	public bool blast1;
	public bool savehostage1;

	public GameObject Heli_2;
	public GameObject Heli_1;
	
	public Transform Player;
	public Transform Truck;
	public Transform Pointofheli;
	
	public Texture bloodTex;
	public AudioClip Bomb;
	
	public GameObject Blast;
	public GameObject Truck1;
	public GameObject Truck2;
	public GameObject Truck3;
	
	public GameObject Blastaa;
	public GameObject Blastabb;
	public GameObject Blastabcc;
	
	public Transform BlastPos;
	public Transform TruckPos1;
	public Transform TruckPos2;
	public Transform TruckPos3;
	
	public Transform BlastPosa;
	public Transform BlastPosab;
	public Transform BlastPosabc;
	
	
	
		/// <summary>
		/// Sets up per-scene state: screen metrics, layout sizes derived from screen height, resets
		/// of static flags, resource loading, starting health and the audio setting.
		/// </summary>
		public virtual void Start()
	{
		// Screen size is cached once and GUI rects scale from SH. With SH = 720 the health bar is
		// (int)(720*0.332) = 239 px wide and (int)30.96 = 30 px high, at (122, 46).
		SW = Screen.width;
		SH = Screen.height;
		// Clears the static full-screen blood overlay flag, which would otherwise carry over from
		// a previous run.
		MIniTanksBulletCollision.isDrawBloodTexture = false;
		btnHealthWidth = (int)(SH*0.332f);
		btnHealthHeight =(int)( SH *0.043f);
		btnHealthX = (int)(SH *0.17f);
		btnHealthY = (int)(SH *0.065f);
		alpha=0;
		
		// stage, mapActive, isSnipper and correctWallHit are static, so without these resets a
		// restart would keep the values from the last run.
		stage=1;
		isSnipper = false;	
		
	 counterRL = 12;

		
		mapActive=1;
		
		correctWallHit= false;
		print("123");
		// Both helicopters start hidden; Update reveals Heli_1 by distance, and Heli_2Active
		// reveals Heli_2 after heli11Hit has run.
		Heli_1.SetActive(false);
		Heli_2.SetActive(false);
		
		
		particlesstopsystem.SetActive(true);
		
		// Method names are passed as strings, so renaming ForBirdsAudio, ForCrowAudio or
		// ForWindCrossingAudio breaks these calls without a compile error; each of those methods
		// reschedules itself.
		Invoke("ForBirdsAudio", 1                         );
		Invoke("ForCrowAudio", 20                         );
		
		Invoke("ForWindCrossingAudio", 9                         );
		
		
		// Built in Input.mousePosition space, whose origin is the bottom-left corner, unlike GUI
		// rects. Its y of SH-SH*0.9 = 0.1*SH from the bottom spans, for SH = 720, 72 to about 228
		// px from the bottom, about 492 to 648 px from the top, overlapping the fire texture drawn
		// at SH*0.7 = 504 px from the top.
		rectFire =  new Rect(SW-SH*0.237f, SH-SH*0.9f, SH*0.216f,  SH*0.216f);
	
	
		SPlayerProperties.loadPlayerProperties();
		
		// Must run before clockFG.width is read below, because clockFG stays null until
		// loadResources assigns it.
		loadResources();
		
		tankHealth=0;
		
		
		startTime = 10f;
		
		clockFGMaxWidth = clockFG.width;
		
		
		// Health bar baseline; OnGUI keeps using this 1000 while PlayerProperties.playerHealth is
		// exactly 1000.
		currentHealth = 1000;
		
		
		
		btnHealthWidth = (int)(SH*0.332f);
		btnHealthHeight =(int)( SH *0.043f);
		
		

		btnHealthX = (int)(SH *0.17f);
		
		 btnHealthY = (int)(SH *0.065f);
		
		
		// Font sizes scale with the screen; OnGUI later overwrites styles 2 to 5 on every call,
		// and DrawPauseDialog overwrites style 0.
		guiSkin.customStyles[0].fontSize = (int)(SH*0.035f);
		guiSkin.customStyles[1].fontSize = (int)(SH *0.055f);
		guiSkin.customStyles[2].fontSize = (int)(SW * 0.050f);
		
		//***Sound off to on
		
		if( PlayerPrefs.GetString("SoundOn")=="False")
			AudioListener.volume = 0;
		else
		{
			// Any value other than "False", including a missing key, turns sound on and stores
			// "True", so the later checks for "True" pass.
			PlayerPrefs.SetString("SoundOn","True");
			AudioListener.volume = 1;
		}
		
		
				
		
	}
			//...........................
	
	public virtual void loadResources()    {
		// Each texture is loaded by name from a Resources folder; a missing name gives null.
		texPause = Resources.Load("texPause", typeof (Texture)) as Texture;
		texFire = Resources.Load("texFire", typeof (Texture)) as Texture;
		texReload = Resources.Load("texReload", typeof (Texture)) as Texture;
		texSnipper = Resources.Load("texSnipper", typeof (Texture)) as Texture;
		texRL = Resources.Load("texRL", typeof (Texture)) as Texture;				
		texSecGun = Resources.Load("texSecGun", typeof (Texture)) as Texture;
		texDifGun = Resources.Load("texDifGun", typeof (Texture)) as Texture;				
		texStand = Resources.Load("texStand", typeof (Texture)) as Texture;
		texSnipper = Resources.Load("texSnipper", typeof (Texture)) as Texture;			
		texSit = Resources.Load("texSit", typeof (Texture)) as Texture;
		targetPointer = Resources.Load("targetPointer", typeof (Texture)) as Texture;
		texDReload = Resources.Load("texDReload", typeof (Texture)) as Texture;
		clockBG = Resources.Load("clockBG", typeof (Texture)) as Texture;
		clockFG = Resources.Load("clockFG", typeof (Texture)) as Texture;
		texResume = Resources.Load("texResume", typeof (Texture)) as Texture;
		texRestart = Resources.Load("texRestart", typeof (Texture)) as Texture;
		texMenu = Resources.Load("texMenu", typeof (Texture)) as Texture;
		texBG = Resources.Load("texBG", typeof (Texture)) as Texture;
		// checkpointClear is loaded from the asset named "texNextLevel".
		checkpointClear = Resources.Load("texNextLevel", typeof (Texture)) as Texture;
		texZombie = Resources.Load("texZombie", typeof (Texture)) as Texture;
		 texPlayerBlood = Resources.Load("texPlayerBlood", typeof (Texture)) as Texture;
		
		
		pause = Resources.Load("paused",typeof(Texture))as Texture;
		gameOver = Resources.Load("GameOver",typeof (Texture))as Texture;  
	    
	}
	//...............................

	public virtual void Update()
	{
		
		// Particles run only while the player is at least 50 units from particlescube; within that
		// range they are switched off, checked every frame.
		float particlesDistance = Vector3.Distance(Player.transform.position , particlescube.transform.position);
		
		if(particlesDistance >= 50)
		particlesstopsystem.SetActive(true);
		else
		particlesstopsystem.SetActive(false);
		
		
		
		// Within 20 units of Pointofheli, Heli_1 is activated; Update never deactivates it, so it
		// stays on after the player leaves.
		float heliPointDistance = Vector3.Distance(Player.transform.position , Pointofheli.transform.position);
		if(heliPointDistance < 20){
			print("hello2theworld");
			Heli_1.SetActive(true);
	}			
		
		// Update only sets isbreathe, never clears it, so it stays true even if health rises
		// again.
		if (PlayerProperties.playerHealth < 500)
		isbreathe = true;
		
		
		
		if (!SPlayerProperties.GunTT.GetComponent<Animation>().isPlaying && SelWeapon == WEAPON_TT)
		{
			Vector3 pos = character.transform.position;
			pos.y = character.transform.position.y;
			character.transform.position	= pos;
		}
		
	// While paused the check below is not scheduled; with Time.timeScale at 0, Invoke delays would
	// not elapse anyway.
	if ( isPause ) return ;
				
				// Scheduled on each unpaused frame, so Heli_2 appears about half a second after
				// heli11Hit sets isHeli_Destroy.
				Invoke("Heli_2Active", 0.5f);


	}

	
	//................................
	public virtual void OnGUI() {
		
		// OnGUI can run several times per frame, once per GUI event, so everything here, including
		// the state changes on death, repeats per event.
		GUI.skin = guiSkin;
		if(blast1)
		GUI.DrawTexture (new  Rect(SH*(0.525f) ,SH*0.15f,SH* 0.65f,SH*0.2f),blastpicture);
		if(savehostage1)
		GUI.DrawTexture (new Rect(SH*0.525f,SH*0.15f, SH*0.65f ,SH*0.2f),saveyourhostage);
		
		// The blood overlay covers the whole screen whenever the static flag on
		// MIniTanksBulletCollision is set.
		if(MIniTanksBulletCollision.isDrawBloodTexture)
	    {		
			print ("isDrawBloodTexture");
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), bloodTex);
	    }
	
		//****strtch slots fonts
		guiSkin.customStyles[2].fontSize = Screen.width/40;
		// Together with the line above, style sizes follow screen width with integer division; on
		// a 1280 px wide screen, styles 2 to 5 get 32, 128, 25 and 32.
		guiSkin.customStyles[3].fontSize = Screen.width/10; 	
		guiSkin.customStyles[4].fontSize =Screen.width/50; 
		guiSkin.customStyles[5].fontSize =Screen.width/40; 
	 		
		// The crosshair is hidden in scope mode, while paused and after death; it is drawn at half
		// the texture's size near screen centre.
		if (PlayerProperties.playerHealth > 0 && !isSnipper && !isPause)
			GUI.DrawTexture(new Rect(SW/2-targetPointer.width/3.7f , SH/2-targetPointer.height/3.4f ,targetPointer.width/2 ,targetPointer.height/2), targetPointer);
	 	
		// On death the movement script and touch controls are disabled, the static maxdie flag is
		// set and the game-over screen with two buttons is drawn.
		if ( PlayerProperties.playerHealth<=0)
		{
			
		fpcScript.enabled = false;
		JoystickBG.SetActive(false);
		JoystickGameObj.SetActive(false);
		touchPad.SetActive(false);
			
			maxdie = true;
			if(isDeathAds)
			isDeathAds= false;
		  	GUI.DrawTexture(new Rect(0, 0, SW,SH), texBG);
			GUI.DrawTexture(new Rect(SH*0.15f, SH*0.25f, SH *1.35f, SH*0.6f), gameOver);
            // Restart reloads the current scene; isPause is cleared first because it is static.
            if(GUI.Button (new Rect(SW*0.26f, SH*0.5f, SH*0.2f,SH*0.2f),string.Empty, guiSkin.customStyles[1]))
			{
              	   if( PlayerPrefs.GetString("SoundOn")=="True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);          
			   // Load only shows the activity indicator; Application.LoadLevel starts the scene
			   // load.
			   StartCoroutine(Load());
				isPause = false;
				
                     Application.LoadLevel(Application.loadedLevel);
				}
			// Main menu: loads scene index 0.
			if(GUI.Button (new Rect(SW*0.56f, SH*0.5f, SH*0.2f,SH*0.2f),string.Empty, guiSkin.customStyles[2]))

			{
                if( PlayerPrefs.GetString("SoundOn")=="True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
				StartCoroutine (Load());
												
				Application.LoadLevel(0);
			}
			
			
		}
		// Example: at 500 health with btnHealthWidth 239, fillWidth = 0.5 * 239/1.23 ≈ 97 px.
		float fillWidth;//player health slider
		// Exactly 1000 keeps the value set in Start; any other health, such as the 999.9999 set by
		// a Health pickup, is copied into currentHealth.
		if (PlayerProperties.playerHealth == 1000)
			fillWidth = (currentHealth/1000)*(btnHealthWidth/1.23f);
		else
		{
		
			currentHealth = PlayerProperties.playerHealth;
			fillWidth = (currentHealth/1000)*(btnHealthWidth/1.23f);
		}
	    // The fill is drawn before the frame texture clockBG, so the frame is painted over it.
	    GUI.DrawTexture(new Rect(SH *0.21f, btnHealthY + btnHealthY*0.55f, fillWidth, btnHealthHeight-btnHealthHeight*1.6f), clockFG);
	    GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth,btnHealthHeight), clockBG);
		
	    // When the static SniperEnemyAI.enemiesStop is set, the joysticks are hidden and the
	    // gameplay GUI below is skipped, so the player cannot fire.
	    if(SniperEnemyAI.enemiesStop)
		{
			JoystickBG.SetActive(false);
			JoystickGameObj.SetActive(false);
			
		}
		
		// DrawGamePlayGUI re-enables movement and touch controls on each call, so these conditions
		// decide whether the player can act.
		if(!isPause && PlayerProperties.playerHealth > 0 && !SniperEnemyAI.enemiesStop)
	    {
		DrawGamePlayGUI();
	    }
		
		
		// The pause dialog is drawn only while alive; after death the game-over screen takes its
		// place.
		if( isPause && PlayerProperties.playerHealth > 0)
			DrawPauseDialog();
		
		
		
	}
	
	
	//................................
	public virtual void  DrawPauseDialog()
	{
		// Controls stay disabled as long as the dialog is drawn; DrawGamePlayGUI turns them back
		// on once isPause is cleared.
		fpcScript.enabled = false;
		JoystickBG.SetActive(false);
		JoystickGameObj.SetActive(false);
		touchPad.SetActive(false);
		GUI.skin.horizontalSlider.fixedWidth = btnHealthWidth;
		GUI.skin.horizontalSlider.fixedHeight = btnHealthHeight;
		
		GUI.skin.horizontalSliderThumb.fixedWidth = btnHealthWidth*0.1f;
		GUI.skin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		GUI.DrawTexture(new Rect(0, 0, SW,SH), texBG);
		guiSkin.customStyles[0].fontSize = Screen.width/10;
		
		GUI.DrawTexture(new Rect(SH*0.15f, SH*0.25f, SH *1.35f, SH*0.6f), pause);
		
		// Resume restores volume only when sound is enabled, then restarts the time that the pause
		// button stopped.
		if(GUI.Button(new Rect(SW*0.18f, SH*0.50f, SH*0.2f, SH*0.2f),string.Empty,guiSkin.customStyles[0]))//continue
		{
			if( PlayerPrefs.GetString("SoundOn")=="True")
				AudioListener.volume = 1;
			if( PlayerPrefs.GetString("SoundOn")=="True")
			GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			Time.timeScale = 1;
			isPause = false;
		}
		
	// Restart does what the game-over restart does, and also restores Time.timeScale, which the
	// pause set to 0.
	if(GUI.Button(new Rect(SW*0.43f , SH*0.5f, SH*0.2f, SH*0.2f),string.Empty,guiSkin.customStyles[1]))//restart
		{if( PlayerPrefs.GetString("SoundOn")=="True")
				AudioListener.volume = 1;
			if( PlayerPrefs.GetString("SoundOn")=="True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);                
			StartCoroutine(Load());
			isPause = false;
			
			Application.LoadLevel(Application.loadedLevel);
			// Application.LoadLevel returns before the new scene starts, so this line still runs.
			Time.timeScale=1;
		}


		// Menu returns to scene 0 with time restored to normal speed.
		if(GUI.Button(new Rect(SW*0.68f, SH*0.5f,SH*0.2f,SH*0.2f),string.Empty,guiSkin.customStyles[2]))//menu
		{
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
				if( PlayerPrefs.GetString("SoundOn")=="True")
					AudioListener.volume = 1;
				StartCoroutine (Load());
					
				isPause = false;
				
				Application.LoadLevel(0);
				
				Time.timeScale=1;
		}
	}
		
		
		//............................
	public virtual void  DrawGamePlayGUI()
	{
		
		// In scope mode TT and GUN narrow the view to 10 degrees under a full-screen overlay, and
		// RL keeps the current field of view and only draws the crosshair; outside scope mode the
		// view is 40 degrees.
		if (isSnipper)
		{
			if(SelWeapon == WEAPON_TT)
			
			{
				GetComponent<Camera>().fieldOfView = 10;
				GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height),snipper,ScaleMode.StretchToFill);
				
					
			}
		else if(SelWeapon == WEAPON_GUN)
		    {
				GetComponent<Camera>().fieldOfView = 10;
				GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height),snipper,ScaleMode.StretchToFill);
				
					
			} 
		    else if(SelWeapon == WEAPON_RL)     
			if (isSnipper)
			{
			GUI.DrawTexture(new Rect(SW/2-targetPointer.width/3.7f , SH/2-targetPointer.height/3.4f ,targetPointer.width/2 ,targetPointer.height/2), targetPointer);
			}
		}
		else
		GetComponent<Camera>().fieldOfView = 40;
		
		// The scope toggles only once the machine-gun reload timer has passed.
		if(GUI.Button(new Rect( SW-SH*0.16f, SH*0.58f, SH*0.115f, SH*0.115f),texSnipper,guiSkin.customStyles[5]))
		if ( Time.time > timeReload)
		isSnipper = !isSnipper;
		
		// Re-enabled on every call, undoing what DrawPauseDialog or enemiesStop switched off.
		fpcScript.enabled = true;
		JoystickBG.SetActive(true);
		JoystickGameObj.SetActive(true);
		touchPad.SetActive(true);		
		
		// Choosing TT also leaves scope mode; the other two buttons keep it.
		if(GUI.Button(new Rect( SH*0.03f, SH*0.27f,SH*0.23f,SH*0.116f),texDifGun,guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_TT;
			isSnipper = false;
			changeWeapon();
		}

		if(GUI.Button(new Rect( SH*0.03f, SH*0.575f,SH*0.23f,SH*0.116f),texSecGun,guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_GUN;
			changeWeapon();
		} 
	
		if(GUI.Button(new Rect( SH*0.03f, SH*0.42f,SH*0.23f, SH*0.116f),texRL,guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_RL;
			changeWeapon();
		}
		
		// Labels: TT magazine over infinity, rockets over 12, machine-gun magazine over reserve.
		GUI.Label(new Rect( SH*0.15f, SH*0.34f, SH*0.25f,SH*0.25f),DplayerGunBurst  +" / \u221E",guiSkin.customStyles[4]);
		GUI.Label(new Rect(SH*0.15f, SH*0.48f, SH*0.25f,SH*0.25f),counterRL+" / 12",guiSkin.customStyles[4]);
		
		GUI.Label(new Rect(SH*0.13f , SH*0.645f, SH*0.25f,SH*0.25f),playerGunBurst+" / "+countReload,guiSkin.customStyles[4]);
			
		
		
		// Fire is held mouse button 0 inside rectFire, or the Z key, checked on every OnGUI event,
		// so a held press can start CameraJerk repeatedly; each weapon's own gates below limit the
		// rate.
		if ( (rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0)) ||
		                      Input.GetKey(KeyCode.Z))
		{ 
			// With istexFire false, the fire texture draws 5 px up and left and SH*0.02 larger
			// (about 14 px at SH = 720), as a pressed state.
			istexFire = false;	
			

			
		   // TT fires only while its magazine has rounds and its animation is idle, so the TTFire
		   // and TTReload animations set its fire rate.
		   if(SelWeapon == WEAPON_TT && DtimeReload >=0 && DplayerGunBurst>0 && !SPlayerProperties.GunTT.GetComponent<Animation>().isPlaying)
			{
				
				gameObject.layer = 1;
				// Ignore Raycast keeps checkHit's ray from stopping on the player, because
				// Physics.Raycast without a mask skips that layer; the TT path in CameraJerk sets
				// the layer back to Default.
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				StartCoroutine(CameraJerk());
			}
			// The machine gun needs the reload timer passed, rounds in the magazine and its Fire
			// or Reload animation finished.
			if(SelWeapon == WEAPON_GUN && Time.time > timeReload && countReload >=0 && playerGunBurst>0 && !SPlayerProperties.GunMachine.GetComponent<Animation>().isPlaying)
			{
				
			
			   	gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
                   StartCoroutine(CameraJerk());
			}
		
                 // For RL with no rockets left, a press only plays the empty sound.
                 if(SelWeapon == WEAPON_RL)
                if(counterRL <= 0 && Time.time > DFireTime)// No burst
                	{
					// Empty rocket clicks and rocket shots are throttled to one per second.
					DFireTime = Time.time+1;
                     if( PlayerPrefs.GetString("SoundOn")=="True")
					  AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
				   }
				   else
				   if(Time.time > DFireTime)
				   {
					// Example: firing at 3.2 s sets DFireTime to 4.2, so a held button launches
					// the next rocket only after 4.2 s.
					DFireTime = Time.time+1;
						
					     StartCoroutine(CameraJerk());
				   }
				   
					// Draws the pressed size and sets istexFire back to true, so the draw below in
					// the same call uses the normal size.
					if (!istexFire)
					{istexFire = true;
						GUI.DrawTexture(new Rect(SW- SH*0.237f -5,SH*0.7f-5,SH*0.236f,SH*0.236f),texFire);
					}
					else
                     GUI.DrawTexture(new Rect(SW-SH*0.237f,SH*0.7f,SH*0.216f,SH*0.216f),texFire);
			
			
			
		}
		else 
		istexFire = true;
		
		
		
		// Outside the RL branch istexFire is still false after a press, so the pressed size is
		// drawn here; otherwise the normal size.
		if (!istexFire)
		{
			print("Istexfire");
		 istexFire = true;
		 	GUI.DrawTexture(new Rect(SW- SH*0.237f -5,SH*0.7f-5,SH*0.236f,SH*0.236f),texFire);
		}
		else
		GUI.DrawTexture(new Rect(SW-SH*0.237f,SH*0.7f,SH*0.216f,SH*0.216f),texFire);
		
		// After death the pause button is not offered.
		if ( PlayerProperties.playerHealth <=0)return;
		
		
		// Pauses on the button or Escape, the key Unity reports for the Android back button.
		if ((GUI.Button(new Rect(  SW*0.02f , SH *0.04f , SH*0.2f , SH*0.2f ),texPause ,guiSkin.customStyles[5]))
			|| Input.GetKeyDown(KeyCode.Escape))
		{ 
			// timeScale 0 freezes physics, Time.time, Invoke delays and WaitForSeconds until a
			// pause-dialog button sets it back to 1.
			Time.timeScale=0;
			if(PlayerPrefs.GetString("SoundOn")=="True") GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
			isPause = true;
			AudioListener.volume =0;
			isAdsPause = true;
			
			if(isAdsPause)
				isAdsPause = false;
		}
		
			
		
		
		
		
		
	}
	
	//................................
	public virtual IEnumerator CameraJerk()
	{
		
		// Machine gun: the fire animation and sound play on every call, but a round is spent and a
		// raycast made only while the magazine holds one.
		if(SelWeapon==WEAPON_GUN)
		{
			
			SPlayerProperties.GunMachine.GetComponent<Animation>().Play("Fire");
			
                  if(PlayerPrefs.GetString("SoundOn")=="True")
				AudioSource.PlayClipAtPoint(FireSound, transform.position);
                 
			
		   if (playerGunBurst > 0)
		   {	
		   playerGunBurst--; 
		   
		   checkHit();
		   
			// Lifts the character 0.05 units above this transform as a recoil kick.
			Vector3 pos = character.transform.position;
			pos.y = transform.position.y+0.05f;
			character.transform.position	= pos;	
		   }	
			// Example: the 30th shot leaves playerGunBurst at 0, so this reloads at once if
			// reserve remains; with countReload at 0 the gun stays empty.
			if (Time.time > timeReload && playerGunBurst <= 0 && countReload > 0)ReloadWeapon();
		}
		
	
		if(SelWeapon==WEAPON_TT)
		
			 {
			 	// Writes the shared DFireTime truncated to whole seconds, which also delays the
			 	// next RL shot; at 3.7 s it becomes 4.
			 	DFireTime = (int)(Time.time+0.5f);
			 if(DplayerGunBurst > 0)
				 {
				
					 SPlayerProperties.GunTT.GetComponent<Animation>().Play("TTFire");
					 AudioSource.PlayClipAtPoint(TTFireSound, transform.position); 
					 
					 
					 checkHit();
					 
					 
					Vector3 pos = character.transform.position;
					pos.y = transform.position.y;
					character.transform.position	= pos;
					
					
					DplayerGunBurst--;
					// Emptying the 8-round magazine starts TTReload, whose animation blocks the
					// next shot in DrawGamePlayGUI.
					if (DplayerGunBurst <= 0)ReloadWeapon();
				 }
					
					 // Restores the Default layer that DrawGamePlayGUI set before this shot.
					 gameObject.layer = 2;
					 gameObject.layer = LayerMask.NameToLayer("Default");
			 }
		
	
		
		if (SelWeapon == WEAPON_RL )
		{
			
			rocket.GetComponent<Rigidbody>().isKinematic = false;
			
			// The empty check in DrawGamePlayGUI keeps counterRL above 0 before this decrement.
			counterRL--;
		
			
			prefebRLPartical.gameObject.SetActive(true);

			// Spawns a copy of the rocket model at its current pose and pushes it with a force of
			// (-75, 75, 5000) in this object's local axes, mostly forward; checkHit below applies
			// this shot's damage at once by raycast.
			prefebRL =	Instantiate(rlRocket, rlRocket.transform.position , rlRocket.transform.rotation)as GameObject;
			prefebRL.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(new Vector3(-75,75,5000)));
			
			Vector3 pos = character.transform.position;
			pos.y = transform.position.y+0.035f;
			character.transform.position	= pos;	     
			
			
				
			
			   	   // rlGunBurst is 1 on entry, so each shot raycasts once and drops it to 0.
			   	   if (rlGunBurst > 0)
				   {	
				     checkHit();
					 print("true");
					 rlGunBurst--; 
					 
				   }
				   
				    // Hides the launcher's rocket, refills rlGunBurst through ReloadWeapon, makes
				    // the rocket body kinematic again and shows the model one second later.
				    if (rlGunBurst <= 0)
				    {
					
							   rlRocket.gameObject.SetActive(false);
							   ReloadWeapon();
						rocket.GetComponent<Rigidbody>().isKinematic = true;             
						// The coroutine resumes after one second of game time, so the rocket model
						// reappears only then.
						yield return new WaitForSeconds(1);
							   rlRocket.gameObject.SetActive(true);
					}
					
					
					

			// After the last rocket the model is hidden again, once the wait above has shown it.
			if (counterRL  == 0)
			rlRocket.gameObject.SetActive(false);
			
			
		}
								
				   

	}
	//...............................
	public virtual void changeWeapon()
	{
		
		// Hides all three weapons, then shows only the selected one; TT and GUN are shown, and
		// stored under "SelectedGun" as 1 or 2, only once the reload timer has passed.
		SPlayerProperties.GunTT.SetActive(false);
		SPlayerProperties.GunMachine.SetActive(false);
		SPlayerProperties.RL.SetActive(false);
		isRL = false;
		if (SelWeapon == WEAPON_RL)
		{ 
			isRL = true;
			SPlayerProperties.RL.SetActive(true);
		}
		
		if (SelWeapon == WEAPON_TT && Time.time > timeReload)
		{
			PlayerPrefs.SetInt("SelectedGun",1);
			PlayerPrefs.Save();
			
			
			SPlayerProperties.GunTT.SetActive(true);
		}
		
		if (SelWeapon == WEAPON_GUN && Time.time > timeReload)
		{
			PlayerPrefs.SetInt("SelectedGun",2);
			PlayerPrefs.Save();
			SPlayerProperties.GunMachine.SetActive(true);
		}
		
	}
	public virtual void ReloadWeapon()
	{
		// Machine-gun reload takes about four seconds. Example: at Time.time 12.7, timeReload
		// becomes (int)16.7 = 16, so firing resumes after 3.3 s.
		if (SelWeapon == WEAPON_GUN)
		{
			if( PlayerPrefs.GetString("SoundOn")=="True")
		AudioSource.PlayClipAtPoint(ReloadSound, transform.position);            
			SPlayerProperties.GunMachine.GetComponent<Animation>().Play("Reload");
			timeReload = (int)(Time.time+4);
			isReloadSec = true;
			// Takes 30 from reserve and sets the magazine back to 30; the callers here reload only
			// once the magazine is empty.
			countReload = countReload-30;
			playerGunBurst = 30;
		}
	    // TT refills to 8 at once; only the TTReload animation holds off firing.
	    if(SelWeapon == WEAPON_TT)
		 {SPlayerProperties.GunTT.GetComponent<Animation>().Play("TTReload");
			DplayerGunBurst = 8;
		
		 }
	
                
		// RL switches off the rocket particles turned on at launch and allows one more rocket per
		// load.
		if(SelWeapon == WEAPON_RL)
		{
		prefebRLPartical.gameObject.SetActive(false);
		
		rlGunBurst = 1;
			
		}		
	}
		     
		     
	 /// <summary>
	 /// Rocket hit on the first helicopter: explosion at the hit point, the hit object hidden and
	 /// isHeli_Destroy set, so the Heli_2Active call scheduled from Update shows the second
	 /// helicopter.
	 /// </summary>
	 public virtual void heli11Hit()
		 {
			explosion = Instantiate(HeliExplosion,hit.point,transform.rotation)as GameObject;
			Destroy(explosion, 2);
			hit.collider.gameObject.SetActive(false);
			isHeli_Destroy = true;
		
			 if(PlayerPrefs.GetString("SoundOn")=="True")
			 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		 }  
		     
		     
	 /// <summary>
	 /// Same effect for the second helicopter, without raising any flag.
	 /// </summary>
	 public virtual void heli2Hit()
		     {
				 explosion = Instantiate(HeliExplosion,hit.point,transform.rotation)as GameObject;
				 Destroy(explosion, 2);
				 hit.collider.gameObject.SetActive(false);
				 
				 if(PlayerPrefs.GetString("SoundOn")=="True")
					 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		     }
		     
	/// <summary>
	/// Called by name through Invoke from Update.
	/// </summary>
	public virtual void Heli_2Active()
		     {
			 if(isHeli_Destroy)
			 Heli_2.SetActive(true);
		     }
		     
	 /// <summary>
	 /// Swaps the intact factory for its destroyed version and starts the large fire.
	 /// </summary>
	 public virtual void factoryhit()
			     {
				 explosion = Instantiate(factoryExplosion,hit.point,transform.rotation)as GameObject;
				 Destroy(explosion, 2);
				 hit.collider.gameObject.SetActive(false);
				 Destroy_Factory.SetActive(true);
				 Factory.SetActive(false);
				 largefireins.SetActive(true);
				 
				 if(PlayerPrefs.GetString("SoundOn")=="True")
					 AudioSource.PlayClipAtPoint(Bomb, transform.position);
			     }  
				 
	 /// <summary>
	 /// The car, truck and f16 handlers share one pattern: an explosion at hit.point removed after
	 /// 2 s, the hit object hidden, its destroyed counterpart shown and Bomb played if sound is on.
	 /// They read hit, so they depend on a fresh checkHit.
	 /// </summary>
	 public virtual void carhit()
		 {
			 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
			 Destroy(explosion, 2);
			 hit.collider.gameObject.SetActive(false);
			 destroyed_mrap_cougar4x4_veh.SetActive(true);
			 
			 if(PlayerPrefs.GetString("SoundOn")=="True")
				 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		 }
		 
	public virtual void car1hit()
		 {
			 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
			 Destroy(explosion, 2);
			 hit.collider.gameObject.SetActive(false);
			 destroyed_mrap_cougar4x4_veh1.SetActive(true);
			 
			 if(PlayerPrefs.GetString("SoundOn")=="True")
				 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		 }
		 
		 
	 public virtual void truckhit()
			 {
				 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
				 Destroy(explosion, 2);
				 hit.collider.gameObject.SetActive(false);
				 destroyed_3ds_file.SetActive(true);
				 
				 if(PlayerPrefs.GetString("SoundOn")=="True")
					 AudioSource.PlayClipAtPoint(Bomb, transform.position);
			 } 
			 
			    
	 public virtual void truck1hit()
			     {
					 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
					 Destroy(explosion, 2);
					 hit.collider.gameObject.SetActive(false);
					 destroyed_3ds_file1.SetActive(true);
					 
					 if(PlayerPrefs.GetString("SoundOn")=="True")
						 AudioSource.PlayClipAtPoint(Bomb, transform.position);
			     }
				 
				 
	 public virtual void f16hit1()
		 {
			 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
			 Destroy(explosion, 2);
			 hit.collider.gameObject.SetActive(false);
			 destroyed_f16a.SetActive(true);
			 
			 if(PlayerPrefs.GetString("SoundOn")=="True")
				 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		 }
		 
		 
		  
		 
	 public virtual void f16hit2()
		 {
			 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
			 Destroy(explosion, 2);
			 hit.collider.gameObject.SetActive(false);
			 destroyed_f16b.SetActive(true);
			 
			 if(PlayerPrefs.GetString("SoundOn")=="True")
				 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		 }		 
		        
		 
	 public virtual void f16hit3()
			 {
				 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
				 Destroy(explosion, 2);
				 hit.collider.gameObject.SetActive(false);
				 destroyed_f16c.SetActive(true);
				 
				 if(PlayerPrefs.GetString("SoundOn")=="True")
					 AudioSource.PlayClipAtPoint(Bomb, transform.position);
			 }  
		     
	 public virtual void f16hit4()
		     {
				 explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
				 Destroy(explosion, 2);
				 hit.collider.gameObject.SetActive(false);
				 destroyed_f16d.SetActive(true);
				 
				 if(PlayerPrefs.GetString("SoundOn")=="True")
					 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		     }       
		     
	 /// <summary>
	 /// Rocket impact on ground or scenery: explosion and sound only, nothing is hidden.
	 /// </summary>
	 public virtual void Untaggedhit()
		     {
			 	explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
				 Destroy(explosion, 2);
				 
				 if(PlayerPrefs.GetString("SoundOn")=="True")
					 AudioSource.PlayClipAtPoint(Bomb, transform.position);
		     }
	
	 public virtual void checkHit()
		 {
			// (0.5, 0.5) in viewport space is the centre of the main camera's view, where the
			// crosshair is drawn.
			Ray ray = Camera.main. ViewportPointToRay( new Vector3( 0.5f, 0.5f, 0.0f ) );
			// On a miss nothing further happens.
			if (!Physics.Raycast(ray, out hit))//hit for anyhing
			return;
			// Bullets from TT and GUN: each enemy tag goes to a handler that removes one hit from
			// enemyPower; PatrolEnemy shares the rifle handler.
			if(SelWeapon == WEAPON_TT ||SelWeapon == WEAPON_GUN )
			{
				
				Debug.DrawLine(transform.position, hit.point, Color.red);
				
			print (hit.collider.tag);
			// Tags are matched exactly; a collider needs one of these tags to take damage from
			// bullets.
			switch(hit.collider.tag)
			{
				case "StaticEnemyRifle":
													HitStaticEnemyRifle();
												break;
				
					case "StaticEnemyGun":
													HitStaticEnemyGun();
												break;
				
				
				case "PatrolEnemy":
													HitStaticEnemyRifle();
												break;
												
				case "SniperLyingEnemy":
													HitSniperLyingEnemy();
												break;
												
				case "SniperEnemy":
													HitSniperEnemy();
												break;
				
				case "ParachuteEnemy":
													HitParachuteEnemy();
												break;
				// Surface tags spawn a short-lived impact effect and a sound; TankBody uses the
				// metal effect.
				default:
				if(hit.collider.tag == "Metal")
				{	
				     
					GameObject hole = Instantiate(metalEffect, hit.point, transform.rotation)as GameObject;
					Destroy(hole, 1);
					
					
					
					AudioSource.PlayClipAtPoint(metalSound, transform.position);
				}
				
				else if(hit.collider.tag == "TankBody")
				{	
				
				GameObject hole = Instantiate(metalEffect, hit.point, transform.rotation)as GameObject;
					Destroy(hole, 1);
					
					GetComponent<AudioSource>().PlayOneShot(metalSound, 2f);
					
					AudioSource.PlayClipAtPoint(metalSound, transform.position);
				}
				else if(hit.collider.tag == "Concrete")
				{	
					
					
					
					
					GameObject hole = Instantiate(concreteEffect, hit.point, transform.rotation)as GameObject;
					Destroy(hole, 0.7f);
					
					GetComponent<AudioSource>().PlayOneShot(concreteSound, 2f);
					
					AudioSource.PlayClipAtPoint(concreteSound, transform.position);
				}
				
				else if(hit.collider.tag == "Building")
				{	
					
					
					
					
					GameObject hole = Instantiate(concreteEffect, hit.point, transform.rotation)as GameObject;
					Destroy(hole, 0.7f);
					
					GetComponent<AudioSource>().PlayOneShot(concreteSound, 2f);
					
					AudioSource.PlayClipAtPoint(concreteSound, transform.position);
				}
				
				else if(hit.collider.tag == "Dirt")
				{	
					
					
					GameObject hole = Instantiate(dirtEffect, hit.point, transform.rotation)as GameObject;
					Destroy(hole, 1);
					GetComponent<AudioSource>().PlayOneShot(dirtSound, 2f);
					
					AudioSource.PlayClipAtPoint(dirtSound, transform.position);
				}
				
				else if(hit.collider.tag =="Health")
				{
					// A Health pickup refills to 999.9999, not 1000, so the OnGUI health bar
					// follows playerHealth instead of the fixed baseline.
					PlayerProperties.playerHealth =	999.9999f;
					hit.collider.gameObject.SetActive(false);
				}
												break;
			}
			
			}
		
			
		
			// Rockets react only to these tags; any other tag, including the other enemy tags,
			// produces no effect.
			if (SelWeapon == WEAPON_RL)
			{
				Debug.DrawLine(transform.position, hit.point, Color.red);
					switch (hit.collider.tag)
				{
				
				
			case "PatrolEnemy":
												HitStaticEnemyRifle_RL();
											break;	
				case "heli_enemy123":
												heli11Hit();
											break;
				case "heli_enemy456":
												heli2Hit();
											break;
				case "Dirt":
												Untaggedhit();
											break;
				case "Metal":
												Untaggedhit();
											break;
				case "Concrete":
												Untaggedhit();
											break;
				
							
				}  
				
			
		}	 
		}
		
		
		
	//................................
	public virtual void CheckpointClear(){
		
	}
	
	
	
	
	
	/// <summary>
	/// Rocket kill with a ragdoll: blood on the hit, then on death an explosion, death sounds,
	/// removal of the enemy and a ragdoll at the hit point for 5 s.
	/// </summary>
	public virtual void HitSniperEnemy_RL(){
					GameObject bloodSplash = Instantiate(bloodEffect, hit.point, transform.rotation)as GameObject;
					Destroy(bloodSplash, 0.5f);
					// A rocket takes 2 off enemyPower, so one rocket kills an enemy at once, also
					// when a rifle hit has left it at 1.
					enemyPower -=2;
					if (enemyPower <= 0)
					{
						// Disabling the collider first keeps later rays from striking the dying
						// enemy, since raycasts ignore disabled colliders.
						hit.collider.enabled = false;
						GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2f);
						explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
						Destroy(explosion, 2);
							
						if(PlayerPrefs.GetString("SoundOn")=="True")
							AudioSource.PlayClipAtPoint(Bomb, transform.position);

						PlayAudioClip(enemyDie2, hit.point, 1f, 15f);
						
						// Destroy takes effect at the end of the frame, so the next line can still
						// read the object's rotation for the ragdoll.
						Destroy(hit.collider.gameObject );
						GameObject enemyRegdoll =Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation)as GameObject;
						Destroy(enemyRegdoll, 5);
						// Stores 2 again under this collider's key.
						enemyPower = 2;

					}	
	
	}
	//................................
	public virtual void HitStaticEnemyRifle_RL(){
					// Same damage as HitSniperEnemy_RL, but the enemy plays one of two death
					// animations in place instead of becoming a ragdoll.
					GameObject bloodSplash = Instantiate(bloodEffect, hit.point, transform.rotation)as GameObject;
					Destroy(bloodSplash, 0.5f);
					enemyPower -=2;
					if (enemyPower <= 0)
					{
						hit.collider.enabled = false;
						
						
						explosion =Instantiate(carExplosion,hit.point,transform.rotation)as GameObject;
						Destroy(explosion, 2);
						if(PlayerPrefs.GetString("SoundOn")=="True")
							AudioSource.PlayClipAtPoint(Bomb, transform.position);

						// Random.Range with int bounds excludes the upper bound, so randomIndex is
						// 0 or 1 with equal chance.
						int randomIndex = Random.Range(0, 2);
						if (randomIndex == 1)
						{
							PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
							hit.collider.gameObject.GetComponent<Animation>()["Daying_on_back"].layer = 3;
							hit.collider.GetComponent<Animation>()["Daying_on_back"].speed = 0.5f;
						hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_back");	
							
							// FreezeAll holds the body still while the animation plays, until
							// Destroy removes it.
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							Destroy(hit.collider.gameObject, 2.3f);						
						}
						else
						{
							PlayAudioClip(enemyDie2, hit.point, 1f, 25f);	
						    hit.collider.gameObject.GetComponent<Animation>()["Daying_on_belt"].layer = 4;
							hit.collider.GetComponent<Animation>()["Daying_on_belt"].speed = 0.4f;
					hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_belt");	
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							Destroy(hit.collider.gameObject, 3.55f);
						}
						enemyPower = 2;

					}	
	
	}
	
	
	

	/// <summary>
	/// Bullet hit on rifle and patrol enemies: blood on every hit; on the hit that reaches exactly
	/// 0, a random death animation, a death sound at the hit point and removal after 1.3 s.
	/// </summary>
	public virtual void HitStaticEnemyRifle(){
					GameObject bloodSplash = Instantiate(bloodEffect, hit.point, transform.rotation)as GameObject;
					Destroy(bloodSplash, 0.5f);
					// enemyPower is counted per enemy: with the default of 2, the second bullet that
					// lands on the same enemy kills it.
					enemyPower--;
					if (enemyPower == 0)
					{
						hit.collider.enabled = false;
						
						int randomIndex = Random.Range(0, 2);
						if (randomIndex == 1)
						{
							PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
							
							hit.collider.gameObject.GetComponent<Animation>()["Die_knocked_forward"].layer = 3;
							hit.collider.GetComponent<Animation>()["Die_knocked_forward"].speed = 0.4f;
							hit.collider.gameObject.GetComponent<Animation>().Play("Die_knocked_forward");
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							Destroy(hit.collider.gameObject, 1.3f);						
						}
						else
						{
							PlayAudioClip(enemyDie2, hit.point, 1f, 25f);	
						    hit.collider.gameObject.GetComponent<Animation>()["Die_knocked_backward"].layer = 4;
							hit.collider.GetComponent<Animation>()["Die_knocked_backward"].speed = 0.4f;
							
							
							hit.collider.gameObject.GetComponent<Animation>().Play("Die_knocked_backward");
							
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							
							Destroy(hit.collider.gameObject, 1.3f);
						}
						enemyPower = 2;

					}	
	
	}

//.............................


	public virtual void HitStaticEnemyGun(){
					// Machine-gun enemy version of the bullet handler; it also plays enemyDie1 on
					// the player's own source besides the positional death sound.
					GameObject bloodSplash = Instantiate(bloodEffect, hit.point, transform.rotation)as GameObject;
					Destroy(bloodSplash, 0.5f);
					enemyPower--;
					if (enemyPower == 0)
					{
						hit.collider.enabled = false;
						GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2f);
						int randomIndex = Random.Range(0, 2);
						if (randomIndex == 1)
						{
							PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
							hit.collider.gameObject.GetComponent<Animation>()["MG_Die_on_back"].layer = 3;
							hit.collider.GetComponent<Animation>()["MG_Die_on_back"].speed = 0.5f;
						hit.collider.gameObject.GetComponent<Animation>().Play("MG_Die_on_back");	
							
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							Destroy(hit.collider.gameObject, 2.3f);						
						}
						else
						{
							PlayAudioClip(enemyDie2, hit.point, 1f, 25f);	
						    hit.collider.gameObject.GetComponent<Animation>()["MG_Die_on_belt"].layer = 4;
							hit.collider.GetComponent<Animation>()["MG_Die_on_belt"].speed = 0.8f;
							hit.collider.gameObject.GetComponent<Animation>().Play("MG_Die_on_belt");	
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							Destroy(hit.collider.gameObject, 3.55f);
						}
						enemyPower = 2;
					}	
	
	}
	
		/// <summary>
		/// Lying sniper: a single slow death animation at speed 0.2 and removal after 2 s.
		/// </summary>
		public virtual void HitSniperLyingEnemy(){
					GameObject bloodSplash = Instantiate(bloodEffect, hit.point, transform.rotation)as GameObject;
					Destroy(bloodSplash, 0.5f);	
					enemyPower--;
					if (enemyPower == 0)
					{
						hit.collider.enabled = false;
						GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2f);
						PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
						hit.collider.gameObject.GetComponent<Animation>()["Daying_lying"].layer = 3;
						hit.collider.GetComponent<Animation>()["Daying_lying"].speed = 0.2f;
						hit.collider.gameObject.GetComponent<Animation>().Play("Daying_lying");	
						
						hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
						
						Destroy(hit.collider.gameObject, 2f);	
						enemyPower = 2;
					}						
	
	}
	
	/// <summary>
	/// Sniper: on death it is replaced by a ragdoll for 5 s instead of animating.
	/// </summary>
	public virtual void HitSniperEnemy(){
						GameObject bloodSplash = Instantiate(bloodEffect, hit.point, transform.rotation)as GameObject;
						Destroy(bloodSplash, 0.5f);
						enemyPower--;
						if (enemyPower == 0)
						{
							hit.collider.enabled = false;
							GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2f);
							PlayAudioClip(enemyDie2, hit.point, 1f, 15f);
							Destroy(hit.collider.gameObject );
							GameObject enemyRegdoll =Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation)as GameObject;
							Destroy(enemyRegdoll, 5);
							enemyPower = 2;
						}						
		
	}	


	/// <summary>
	/// Parachute enemy: a random choice between two death animations, each with its own removal
	/// delay.
	/// </summary>
	public virtual void HitParachuteEnemy(){
					GameObject bloodSplash = Instantiate(bloodEffect, hit.point, transform.rotation)as GameObject;
					Destroy(bloodSplash, 0.5f);
					enemyPower--;
					if (enemyPower == 0)
					{
						hit.collider.enabled = false;
						GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2f);
						int randomIndex = Random.Range(0, 2);
						if (randomIndex == 1)
						{
							PlayAudioClip(enemyDie1, hit.point, 1f, 15f);
							hit.collider.gameObject.GetComponent<Animation>()["Daying_on_back"].layer = 3;
							hit.collider.GetComponent<Animation>()["Daying_on_back"].speed = 0.5f;
						hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_back");	
							
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							Destroy(hit.collider.gameObject, 2.5f);						
						}
						else
						{
							PlayAudioClip(enemyDie2, hit.point, 1f, 25f);	
						    hit.collider.gameObject.GetComponent<Animation>()["Daying_squat"].layer = 4;
							hit.collider.GetComponent<Animation>()["Daying_squat"].speed = 0.8f;
							hit.collider.gameObject.GetComponent<Animation>().Play("Daying_squat");	
							hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
							
							Destroy(hit.collider.gameObject, 1.2f);
						}
						enemyPower = 2;
					}	
	
	}
	
	public virtual void HitTank(){
	}
	/// <summary>
	/// Smoke and fire spawn at the struck object's position and rotation; nothing here removes
	/// them.
	/// </summary>
	public virtual void BuildingFire()
	{
		Instantiate(prefabBuildingSmoke, hit.collider.transform.position , hit.collider.transform.rotation);
	
		Instantiate(prefabBuildingFire, hit.collider.transform.position , hit.collider.transform.rotation);
	}


    public  virtual void ActivateNextZombiesCollection()
	{
		   collectionActivation = true;
		   zombieActive = false;
	}
	//..............
	 public virtual void ForBirdsAudio()
	{
		// Sets the flag and re-arms itself, so after the first call at 1 s it repeats every 15 s
		// while this component exists.
		isPlayBirdsAudio = true;
		Invoke("ForBirdsAudio", 15 );
	}
	
	
	 public virtual void ForCrowAudio()
	{
		// First call at 20 s after Start, then every 20 s.
		isPlayCrowAudio = true;
		Invoke("ForCrowAudio", 20 );
	}
	
	 public virtual void ForWindCrossingAudio()    {
		// Every 9 s, starting 9 s after Start.
		isPlayWindCrossingAudio = true;
		Invoke("ForWindCrossingAudio", 9 ); }
	
	 public virtual void GameEndWrongly() {
		
		// Zero health makes the next OnGUI disable the controls and draw the game-over screen.
		PlayerProperties.playerHealth =0;
	}
	 public virtual void LevelExplosionTrue() {isPlayLevelExplosion = true;}
	
	
	

	//**********************
	 public virtual void Blasta()
	{
		// Spawns the blast and three truck prefabs at their marker transforms; each call adds new
		// copies.
		Instantiate(Blast, BlastPos.transform.position , BlastPos.transform.rotation);
		Instantiate(Truck1, TruckPos1.transform.position , TruckPos1.transform.rotation);
		Instantiate(Truck2, TruckPos2.transform.position , TruckPos2.transform.rotation);
		Instantiate(Truck3, TruckPos3.transform.position , TruckPos3.transform.rotation);
		
	}
	
	
	
	public virtual void Blastab()
	{
		// Each of these three methods spawns one prefab at its marker.
		Instantiate(Blastaa, BlastPosa.transform.position , BlastPosa.transform.rotation);
		
	}
	
	
	public virtual void Blastabc()
	{
		Instantiate(Blastabb, BlastPosab.transform.position , BlastPosab.transform.rotation);
	}
	
	
	public virtual void Blastabcd()
	{
		Instantiate(Blastabcc, BlastPosabc.transform.position , BlastPosabc.transform.rotation);
		
	}
//************
	
	
	

	
	
	public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance)
	{
		// Plays the clip from a temporary object at position so it is heard in 3D, with distance
		// as the minDistance within which it plays at full volume.
		GameObject audioObject = new GameObject("One shot audio");
      	audioObject.transform.position = position;
		AudioSource audioSource = (AudioSource)audioObject.AddComponent(typeof(AudioSource));
      	audioSource.clip = clip;
      	audioSource.volume = volume;
		audioSource.minDistance = distance;
		audioSource.Play();	
		
		
		// Also plays the clip on this object's own source at volume scale 2, so it is heard at the
		// player as well.
		GetComponent<AudioSource>().PlayOneShot(clip,2f);
	
		// The temporary object, and the returned source with it, is destroyed once the clip's
		// length has passed.
		Destroy(audioObject, clip.length);
		return audioSource;
	}
	
	/// <summary>
	/// Shows the large activity indicator on handheld devices; callers load a scene right after
	/// starting it, and WaitForSeconds(0) ends the coroutine at its first resume.
	/// </summary>
	public virtual IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	
	public virtual void Main() {}
	
	
}
