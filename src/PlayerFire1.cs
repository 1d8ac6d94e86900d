/*
 * Runs the player's shooting and HUD for a first-person level: OnGUI draws the crosshair, score,
 * health bar, weapon and fire buttons and the pause and game-over screens, and turns fire input
 * into the CameraJerk coroutine. CameraJerk spends a round of the selected weapon (TT, GUN or RL,
 * as held in SelWeapon), nudges the character and calls checkHit, which casts a ray through the
 * centre of the main camera's view into the shared hit field. checkHit picks a handler by the
 * struck collider's tag, and each handler reads hit, so it must run straight after that raycast.
 * Enemy handlers lower a per-collider count through enemyPower, add 10 to score and play death
 * effects, while RL handlers swap props for destroyed models. Static flags such as isPause and
 * isSnipper are shared with other classes, and ReloadWeapon refills the counts that firing uses
 * up.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
public class PlayerFire1 : MonoBehaviour
{
	
	
	public float speed = 0.8f;
	
	/// <summary>
	/// Keys are Collider objects taken from hit. A collider with no entry reads as 2 through
	/// enemyPower, so each enemy starts with a count of 2 without any setup.
	/// </summary>
	private Hashtable enemyPowers = new Hashtable();
	public int enemyPower {	// one count per enemy, kept for the collider that hit struck
		get { return enemyPowers.ContainsKey(hit.collider) ? (int)enemyPowers[hit.collider] : 2; }
		// Writing stores the value under the current hit.collider, so reads and writes refer to
		// the right enemy only while hit still holds the latest raycast result.
		set { enemyPowers[hit.collider] = value; }
	}
	
	/// <summary>
	/// Rounds left in the GUN magazine; each GUN shot in CameraJerk takes one, and ReloadWeapon
	/// sets it back to 30.
	/// </summary>
	public int playerGunBurst = 30;
	
	/// <summary>
	/// Rounds left for TT; it is refilled to 8 with no reserve, which is why the HUD shows it
	/// against the infinity sign.
	/// </summary>
	public int DplayerGunBurst = 8;
	
	/// <summary>
	/// RL shots before ReloadWeapon runs; CameraJerk takes it from 1 to 0 on each rocket, so every
	/// RL shot is followed by a reload.
	/// </summary>
	public int rlGunBurst = 1;
	
	/// <summary>
	/// Time.time in whole seconds after which a GUN reload counts as done; zoom toggling, GUN
	/// firing and showing TT or GUN in changeWeapon all wait for it.
	/// </summary>
	public int timeReload;
	
	public int DtimeReload;
	
	/// <summary>
	/// Earliest Time.time for the next RL shot or empty click. TT shots also write it, truncated to
	/// whole seconds.
	/// </summary>
	public float DFireTime;
	
	/// <summary>
	/// Reserve GUN rounds; each GUN reload takes 30 from it, and once it reaches 0 no further GUN
	/// reload is started.
	/// </summary>
	public int countReload = 90; 
	
	/// <summary>
	/// Rockets left; Start sets it to 12, matching the "/ 12" HUD label, and each RL shot takes
	/// one.
	/// </summary>
	public int counterRL;

    /// <summary>
    /// Static, so one value is shared by every instance and kept across scene loads.
    /// </summary>
    static public float rotationSpeed = 130.0f;

    public GameObject prefebFireEffect;
	
	public GameObject prefebMetal;
	
	public GameObject prefebWood;
	
	public GameObject prefebTerrain;
	
	public GameObject rlRocket;
	
	public GameObject prefebRLPartical;
	
	public GameObject gunFireFlamePos;
	
	public GameObject gunFireFlame;

	/// <summary>
	/// Latest rocket copy spawned by an RL shot; only the most recent one is referenced.
	/// </summary>
	GameObject prefebRL;
	
	public GameObject prefabExplosion;
	
	public GameObject enemyRegdollPrefab;
	
	public GameObject enemyFirePos;
	
	public GameObject zombie;

	public GameObject JoystickBG;
	
	public GameObject JoystickGameObj;
	
	public GameObject touchPad;
	
	private Vector2 touchDeltaPosition;
	
	private int score;
	
	private int bestScore;
	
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
	
	public GameObject rocket;

	/// <summary>
	/// Holds the last spawned explosion just long enough to schedule its Destroy after 2 seconds.
	/// </summary>
	GameObject explosion;
	
	public GameObject HeliExplosion;
	
	public GameObject factoryExplosion;
	
	public GameObject carExplosion;
	
	public GameObject Destroy_Factory;
	
	public GameObject Factory;
	
	public GameObject largefireins;
	
	public GameObject destroyed_mrap_cougar4x4_veh ;
	
	public GameObject destroyed_mrap_cougar4x4_veh1 ;
	
	public GameObject destroyed_3ds_file ;
	
	public GameObject destroyed_3ds_file1 ;
	
	public GameObject destroyed_f16a ;
	
	public GameObject destroyed_f16b ;
	
	public GameObject destroyed_f16c ;
	
	public GameObject destroyed_f16d ;
	
	public int tankHealth;
		
	public int levelActive;
	
	[HideInInspector]
	public static int mapActive;
	
	[HideInInspector]
	public static int stage;					

	/// <summary>
	/// Result of the last checkHit raycast, shared by every hit handler and by enemyPower; handlers
	/// run only when that raycast struck something.
	/// </summary>
	public RaycastHit hit;  
	
	public bool isLog = false;
	
	[HideInInspector]
	public static bool isSnipper = false;
	
	[HideInInspector]
	public static bool isPause = false;
	
	public bool isRL = false;
	
	public bool isReloadSec =false;
	
	public bool isReloadDef =false;
	
	public bool isReloadRL =false;
	
	[HideInInspector]
	public static bool isRocketFire = false;
	  
	/// <summary>
	/// False only inside the fire-input branch of DrawGamePlayGUI, where it selects the enlarged
	/// fire texture; it is set back to true before that call ends.
	/// </summary>
	public bool istexFire = true;
	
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
	
	public AudioClip enemyDie1;

	public AudioClip enemyDie2;

	public AudioClip buttonClick;

	public AudioClip birdsAudio;

	public AudioClip crowAudio;

	public AudioClip windCrossing;

	public AudioClip explosionSound;

	public AudioClip playerBreathe;

    public AnimationClip aniFire;

    public AnimationClip aniReload;

    public AnimationClip aniGetHit;

    public AnimationClip hit1;

    public AnimationClip hit2;

    /// <summary>
    /// Screen size read once in Start. Most layout below is scaled by SH alone, so positions keep
    /// their proportions to the screen height.
    /// </summary>
    private float SW;
	
	private float SH;
	
	public GUISkin guiSkin;
	
	public object y;
	
	public object x;
	
	private Texture texPause;
	
	private Texture texFire;
	
	public Texture Firetext;
	
	private Texture texReload;
	
	private Texture texSnipper;
	
	private Texture texRL;
	
	private Texture texSecGun;
	
	private Texture texDifGun;
	
	private Texture texStand;
	
	private Texture texSit;
	
	private Texture targetPointer;
	
	private Texture texDReload;
	
	private Texture clockBG;
	
	private Texture clockFG;
	
	private Texture texResume;
	
	private Texture texRestart;
	
	private Texture texMenu;
	
	private Texture texBG;
		
	private Texture checkpointClear;
	
	private Texture texZombie;
	
	private Texture texPlayerBlood;
	
	private Texture pause;
	
	private Texture gameOver;
	
	public Texture bloodTexture;
	
	public float clockFGMaxWidth;
	
	/// <summary>
	/// Health value the bar is drawn from. It is 1000 from Start and follows
	/// PlayerProperties.playerHealth whenever that is not exactly 1000.
	/// </summary>
	public float currentHealth;
	
	private float alpha;
	
	[HideInInspector]
	public static bool correctWallHit =false;
	
	private float startTime;
	
	/// <summary>
	/// Health bar frame in pixels, set from SH in Start; the fill width in OnGUI is derived from
	/// btnHealthWidth.
	/// </summary>
	private int btnHealthX;

    private int btnHealthY;

    private int btnHealthWidth;

    private int btnHealthHeight;

    public GameObject cameraPos;

    public Vector3 cameraVec;

    /// <summary>
    /// Weapon ids compared with SelWeapon: 1 is TT, 2 is GUN, 3 is RL.
    /// </summary>
    public int WEAPON_TT = 1;

    public int WEAPON_GUN = 2;

    public int WEAPON_RL = 3;

    public int SelWeapon = 1;
	
	/// <summary>
	/// Fire button hit area in screen coordinates, because it is tested against
	/// Input.mousePosition, whose y counts up from the bottom, not down from the top as in GUI
	/// rects.
	/// </summary>
	private Rect rectFire;

    public bool isAdsPause = true;

    public int zombieactive1;
	
	public int zombieactive2; 

    public int zombieactive3;

    public int zombieactive4;

    public CharacterController character;

	public FirstPersonControl fpcScript;
	
	public RadarSystem radarScript;

    bool zombieActive;

    public bool collectionActivation;

    public bool isDeathAds = true;

    public bool isPlayBirdsAudio;

    public bool isPlayCrowAudio;

    public bool isPlayWindCrossingAudio;

    public bool isbreathe=false;

    public bool isHeli_Destroy = false;

    public bool isPlayLevelExplosion = true;

    public GameObject Heli_2;

    public GameObject Heli_1;

    public Transform Player;
    /// <summary>
    /// Player and Point are compared in Update; once they come within 60 units, Heli_1 is switched
    /// on.
    /// </summary>
    public Transform Point;

    public Texture bloodTex;

    public AudioClip Bomb;

	void Start ()
	{    
        // The screen size is sampled once, so later layout does not follow a change of resolution
        // during play.
        SW = Screen.width;
        SH = Screen.height;

        // Worked example for SH = 1000: the health frame is 332 × 43 px at (170, 65).
        btnHealthWidth = (int)(SH * 0.332f);

        btnHealthHeight = (int)(SH * 0.043f);

        btnHealthX = (int)(SH * 0.17f);

        btnHealthY = (int)(SH * 0.065f);
				
		alpha = 0;
		
		
		
		// Statics are not reset by a scene reload, so Start puts stage, isSnipper, mapActive and
		// correctWallHit back to their starting values each time the level loads.
		stage = 1;
		
		isSnipper = false;
		
		counterRL = 12;

		mapActive = 1;
		
		correctWallHit = false; 
        
        // Both helicopters start hidden. Update shows Heli_1 when the player nears Point, and
        // Heli_2Active shows Heli_2 after heli11Hit.
        Heli_1.SetActive(false);

        Heli_2.SetActive(false);
		
		// These Invoke calls start three ambience timers. Each target method schedules itself
		// again, so after first firing at 1, 20 and 9 seconds the flags are raised every 15, 20
		// and 9 seconds.
		Invoke("ForBirdsAudio",1.0f);

        Invoke("ForCrowAudio", 20.0f);

        Invoke("ForWindCrossingAudio", 9.0f);
		
		// Each load starts with TT selected.
		SelWeapon = WEAPON_TT;
		
		// Example for a 1920 × 1080 screen: x ≈ 1664, y = 108, side ≈ 233 px. Counted from the
		// bottom as Input.mousePosition is, y 108 to 341 covers GUI y 739 to 972, which overlaps
		// the texFire drawn from GUI y 756 in DrawGamePlayGUI.
		rectFire = new Rect(SW - (SH * 0.237f), SH -(SH * 0.9f), (SH * 0.216f), (SH * 0.216f));		
		
		// PlayerProperties is loaded before Update and OnGUI read its guns and health.
		SPlayerProperties.loadPlayerProperties();
		
		// loadResources must run before the lines below, since clockFGMaxWidth reads clockFG's
		// width and OnGUI draws these textures from the first frame.
		loadResources();
		
		tankHealth = 0;
		
		// bestScore is 0 when nothing has been saved yet, because PlayerPrefs.GetInt returns 0 for
		// a missing key.
		bestScore = PlayerPrefs.GetInt("bestScore");
		
		startTime = 10.0f;
		
		clockFGMaxWidth = clockFG.width;
		
		// 1000 is the full-health value that the health bar divides by.
		currentHealth = 1000;
		
		btnHealthWidth = (int)(SH * 0.332f);
		
		btnHealthHeight =  (int)(SH * 0.043f);
		
		btnHealthX = (int)(SH * 0.17f);
		
		btnHealthY =  (int)(SH * 0.065f);
		
		// Font sizes follow the screen height: with SH = 1080 the first two styles get 37 and 59;
		// OnGUI later overwrites style 2 on every call.
		guiSkin.customStyles[0].fontSize = (int)(SH * 0.035f);
		
		guiSkin.customStyles[1].fontSize = (int)(SH * 0.055f);
		
		guiSkin.customStyles[2].fontSize = (int)(SW * 0.050f);

        // Only the exact string "False" mutes. A missing key or any other value is rewritten as
        // "True" with full volume, so the key exists after the first run.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            AudioListener.volume = 0;
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            AudioListener.volume = 1.0f;
        }
    } 
	
	public virtual void loadResources()
	{
		// Resources.Load looks up assets by path inside Resources folders and returns null for a
		// missing asset, which would leave the field null.
		texPause = (Texture)Resources.Load("texPause", typeof(Texture));
		
		texFire = (Texture)Resources.Load("texFire", typeof(Texture));
		
		texReload = (Texture)Resources.Load("texReload", typeof(Texture));
		
		texSnipper = (Texture)Resources.Load("texSnipper", typeof(Texture));
		
		texRL = (Texture)Resources.Load("texRL", typeof(Texture));
		
		texSecGun = (Texture)Resources.Load("texSecGun", typeof(Texture));
		
		texDifGun = (Texture)Resources.Load("texDifGun", typeof(Texture));
		
		texStand = (Texture)Resources.Load("texStand", typeof(Texture));
		
		texSnipper = (Texture)Resources.Load("texSnipper", typeof(Texture));
		
		texSit = (Texture)Resources.Load("texSit", typeof(Texture));
		
		targetPointer = (Texture)Resources.Load("targetPointer", typeof(Texture));
		
		texDReload = (Texture)Resources.Load("texDReload", typeof(Texture));
		
		clockBG = (Texture)Resources.Load("clockBG", typeof(Texture));
		
		clockFG = (Texture)Resources.Load("clockFG", typeof(Texture));
		
		texResume = (Texture)Resources.Load("texResume", typeof(Texture));
		
		texRestart = (Texture)Resources.Load("texRestart", typeof(Texture));
		
		texMenu = (Texture)Resources.Load("texMenu", typeof(Texture)); 
		
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
				
		// The checkpoint texture comes from the asset named texNextLevel, not from one named after
		// the field.
		checkpointClear = (Texture)Resources.Load("texNextLevel", typeof(Texture));
		
		texZombie = (Texture)Resources.Load("texZombie", typeof(Texture));
		
		texPlayerBlood = (Texture)Resources.Load("texPlayerBlood", typeof(Texture));
		
		pause = (Texture)Resources.Load("paused", typeof(Texture));
		
		gameOver =  (Texture)Resources.Load("GameOver", typeof(Texture));
		
		// bloodTexture is public but overwritten here, so an Inspector assignment is replaced by
		// the damage asset.
		bloodTexture = (Texture)Resources.Load("damage", typeof(Texture));
		
	}
	
		
	
	 // Update is called once per frame
	void Update ()
	{
		// Distance is checked every frame, paused or not. Once it is below 60 units Heli_1 is
		// activated, and nothing after Start hides it again.
		float heliPointDistance =	Vector3.Distance(Player.transform.position, Point.transform.position);

        if (heliPointDistance < 60)
        {
            Heli_1.SetActive(true);
        }
            
        // This class only ever sets isbreathe to true, so it stays on after health dips below 500
        // even if health later rises.
        if(PlayerProperties.playerHealth<500)
        {
            isbreathe = true;
        }
        
        if (!SPlayerProperties.GunTT.GetComponent<Animation>().isPlaying && SelWeapon == WEAPON_TT)
        {		
			Vector3 temp = character.transform.position;
			
			temp.y = character.transform.position.y;
			
			character.transform.position = temp;
			
		}		
		
		// The pause check comes after the checks above, so only the Heli_2 scheduling stops while
		// paused.
		if(isPause) {
			
			return;
		}
		// A new Invoke is queued on each unpaused frame. Heli_2Active does nothing until
		// isHeli_Destroy is set, so Heli_2 appears about half a second after heli11Hit.
		Invoke("Heli_2Active", 0.5f);
	}
	
	
	void OnGUI ()
	{
      
        // OnGUI can run several times per frame, once per GUI event, so everything here, including
        // the fire handling in DrawGamePlayGUI, may repeat within one frame.
        GUI.skin = guiSkin;
        // The damage overlay is drawn first, so the rest of the HUD sits over it.
        if (MIniTanksBulletCollision.isDrawBloodTexture)
        {
            print("isDrawBloodTexture");
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bloodTex);
        }
        
        guiSkin.customStyles[2].fontSize = Screen.width/40;
		
		guiSkin.customStyles[3].fontSize = Screen.width/10;
		
		guiSkin.customStyles[4].fontSize = Screen.width/50;
		
		guiSkin.customStyles[5].fontSize = Screen.width/40;
		
		// The crosshair is hidden when dead, zoomed or paused; DrawGamePlayGUI draws its own
		// crosshair for RL while zoomed.
		if(!(PlayerProperties.playerHealth <= 0) && !isSnipper && !isPause) {
			
        GUI.DrawTexture(new Rect(( SW/2 - targetPointer.width/3.7f),( SH/2 - targetPointer.height/3.4f ),targetPointer.width/2,targetPointer.height/2),targetPointer);
		
        }
		
		//Score
		GUI.Label(new Rect((SH * 0.03f), (SH * 0.16f), (SH *0.2f), (SH *0.2f)), "Score : " + score, guiSkin.customStyles[5]);
		
		GUI.Label(new Rect((SH * 0.03f), (SH * 0.21f), (SH *0.2f), (SH *0.2f)), "Best   : " + PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[5]);
		
		// Game over: movement, radar, joysticks and touch pad are switched off on every GUI call
		// while health is 0 or less, and a new best score is saved.
		if(PlayerProperties.playerHealth <= 0) {
            
			fpcScript.enabled = false;
			
			radarScript.enabled = false;
			
			JoystickBG.SetActive(false);
			
			JoystickGameObj.SetActive(false);
			
			touchPad.SetActive(false);
			
			if(isDeathAds)
				isDeathAds = false;

			// bestScore starts from the value saved in PlayerPrefs, which is what the HUD shows.
			if(score > bestScore) {
				// Example: saved best 40, score 60, so 60 is written and saved at once. The Best
				// label, which reads PlayerPrefs above this block, shows 60 from the next GUI
				// call.
				bestScore = score;
				PlayerPrefs.SetInt("bestScore", bestScore);
				PlayerPrefs.Save();
			}

			GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);

			GUI.DrawTexture(new Rect(((SH * 0.525f)), (SH * 0.15f), (SH *0.65f), (SH *0.2f)), gameOver);
			
			// Restart starts the activity indicator and clears isPause before reloading the
			// current scene, because the static flag would otherwise carry into the new scene.
			if (GUI.Button(new Rect(SW*0.26f, SH*0.45f, (SH * 0.3f), (SH * 0.1f)), "", guiSkin.customStyles[1])) {
				
				if (PlayerPrefs.GetString("SoundOn") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick, 2.0f);

				StartCoroutine(Load());

                isPause = false;
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			// The menu button loads scene index 0.
			if (GUI.Button(new Rect(SW*0.56f, SH*0.45f, (SH * 0.3f), (SH * 0.1f)), "", guiSkin.customStyles[2])) {
				
				if (PlayerPrefs.GetString("SoundOn") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick, 2.0f);
				
				StartCoroutine(Load());
				
				Application.LoadLevel(0);
				
			}
					
		}
		
		
		
		
		float fillWidth;
		
		// Example with btnHealthWidth 332: health 500 gives 500 / 1000 × 332 / 1.23 ≈ 135 px of
		// fill, and full health about 270 px.
		if(PlayerProperties.playerHealth == 1000) {
			
			fillWidth = currentHealth/1000*btnHealthWidth/1.23f;
		
		}

		else {
			
			currentHealth = PlayerProperties.playerHealth;
			
			fillWidth = currentHealth/1000*btnHealthWidth/1.23f;
			
		}

		GUI.DrawTexture(new Rect((SH * 0.21f), (btnHealthY + (btnHealthY * 0.55f)), fillWidth, (btnHealthHeight - (btnHealthHeight*1.6f))), clockFG);
		
		// The frame is drawn after the fill, so it is layered over it.
		GUI.DrawTexture(new Rect(btnHealthX,btnHealthY,btnHealthWidth,btnHealthHeight), clockBG);

        // While SniperEnemyAI.enemiesStop is set, the joysticks are hidden and the gameplay GUI
        // below is skipped, so DrawGamePlayGUI cannot turn them back on.
        if (SniperEnemyAI.enemiesStop)
        {
            JoystickBG.SetActive(false);

            JoystickGameObj.SetActive(false);
        }
        
		if(!isPause && !(PlayerProperties.playerHealth <= 0) && !SniperEnemyAI.enemiesStop) {
			
			DrawGamePlayGUI();
        }

        // The pause dialog only shows while alive; at 0 health the game-over screen takes over
        // even if isPause is still set.
        if (isPause && !(PlayerProperties.playerHealth <= 0))
            DrawPauseDialog();
    }
	
	public virtual void DrawPauseDialog()
	{
		
		// Controls are switched off on each call while paused; DrawGamePlayGUI turns them on again
		// once isPause is cleared.
		fpcScript.enabled = false;
		
		radarScript.enabled = false;
		
		JoystickBG.SetActive(false);
		
		JoystickGameObj.SetActive(false);
		
		touchPad.SetActive(false);
		
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
		
		guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
		
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
		
		guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		
		GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
		
		// Style 0 gets a tenth of the screen width here, replacing the size set in Start.
		guiSkin.customStyles[0].fontSize = Screen.width/10;
		
		GUI.DrawTexture(new Rect(((SH * 0.35f)), (SH * 0.15f), (SH *0.65f), (SH *0.2f)), pause);
		 
		// Resume clears isPause, so Update and OnGUI return to gameplay on their next calls.
		if (GUI.Button(new Rect(SW*0.16f, SH* 0.45f, (SH * 0.2f), (SH * 0.2f)), "", guiSkin.customStyles[0])) {
			
			// Pausing sets volume to 0, so each of these buttons restores it when sound is on.
			if (PlayerPrefs.GetString("SoundOn") == "True")
				AudioListener.volume = 1.0f;
			
			if (PlayerPrefs.GetString("SoundOn") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick, 2.0f);
					
			isPause = false;

            isAdsPause = true;
        }
		
		// Restart reloads the current scene; isPause is cleared first because it is static.
		if (GUI.Button(new Rect(SW*0.41f, SH*0.45f, (SH * 0.2f), (SH * 0.2f)), "", guiSkin.customStyles[1])) {
			
			if (PlayerPrefs.GetString("SoundOn") == "True")
				AudioListener.volume = 1.0f;
			
			if (PlayerPrefs.GetString("SoundOn") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick, 2.0f);
					
			StartCoroutine(Load());
			
			isPause = false;
			
			Application.LoadLevel(Application.loadedLevel);

            isAdsPause = true;
        }
		
		// Menu clears isPause and loads scene 0.
		if (GUI.Button(new Rect(SW*0.66f, SH*0.45f, (SH * 0.2f), (SH * 0.2f)), "", guiSkin.customStyles[2])) {
			
			GetComponent<AudioSource>().PlayOneShot(buttonClick, 2.0f);
			
			if (PlayerPrefs.GetString("SoundOn") == "True")
			
			AudioListener.volume = 1.0f;
			
			StartCoroutine(Load());
			
			isPause = false;
			
			Application.LoadLevel(0);

            isAdsPause = true;
        }
		 
		
		
	}
	
	
	
	
	public virtual void DrawGamePlayGUI()
	{

        // Zoom gives a field of view of 10 and the full-screen scope overlay for TT and GUN. For
        // RL only the crosshair is drawn, and the field of view is left as it was.
        if (isSnipper)
        {
            if (SelWeapon == WEAPON_GUN)
            {
                GetComponent<Camera>().fieldOfView = 10;

                GUI.DrawTexture(new Rect(0, 0, SW, SH), snipper, ScaleMode.StretchToFill);

                
            }

            else if (SelWeapon == WEAPON_TT)
            {
                GetComponent<Camera>().fieldOfView = 10;

                GUI.DrawTexture(new Rect(0, 0, SW, SH), snipper, ScaleMode.StretchToFill);
               
            }

            else if (SelWeapon == WEAPON_RL)
            {
                GUI.DrawTexture(new Rect(SW/2 - targetPointer.width/3.7f, SH/2 - targetPointer.height/3.4f, targetPointer.width/2, targetPointer.height/2), targetPointer);

            }
        }
		
		else {
			
			// Without zoom, the normal field of view of 40 is set on every call.
			GetComponent<Camera>().fieldOfView = 40;
			
		}

		// Zoom toggles only after timeReload has passed, so it is locked during a GUN reload.
		if (GUI.Button(new Rect((SW - (SH*0.146f)),(SH*0.401f),(SH*0.128f),(SH*0.128f)), texSnipper, guiSkin.customStyles[5])) {
			
			if (Time.time > timeReload) {
				
				isSnipper = !isSnipper;
				
			}
			
		}
			
			// These run on every gameplay GUI call, turning back on what the pause and game-over
			// screens switched off.
			fpcScript.enabled = true;
			
			radarScript.enabled = true;

            JoystickBG.SetActive(true);

            JoystickGameObj.SetActive(true);

            touchPad.SetActive(true);

		 
		// Choosing TT also leaves zoom; GUN and RL keep the current zoom state.
		if (GUI.Button(new Rect(SH * 0.030f, SH * 0.27f, SH * 0.23f, SH * 0.116f), texDifGun, guiSkin.customStyles[5])) {
			
			SelWeapon = WEAPON_TT;
			
			isSnipper = false;
			
			changeWeapon();
			
		}
		
		if (GUI.Button(new Rect(SH * 0.03f, SH * 0.575f, SH * 0.23f, SH * 0.116f), texSecGun, guiSkin.customStyles[5])) {
			
			SelWeapon = WEAPON_GUN;
			
			changeWeapon();
			
		}
		
		if (GUI.Button(new Rect(SH * 0.03f, SH * 0.42f, SH * 0.23f, SH * 0.116f), texRL, guiSkin.customStyles[5])) {
			
			SelWeapon = WEAPON_RL;
			
			changeWeapon();
			
		}
		
		
		// Ammo labels: TT rounds against infinity, rockets against 12, and the GUN magazine
		// against its reserve.
		GUI.Label(new Rect((SH * 0.15f), (SH * 0.34f), (SH *0.25f), (SH *0.25f)), DplayerGunBurst + " / \u221E", guiSkin.customStyles[4]);
		
		GUI.Label(new Rect((SH * 0.15f), (SH * 0.48f), (SH *0.25f), (SH *0.25f)), counterRL + " / 12", guiSkin.customStyles[4]);
		
		GUI.Label(new Rect((SH * 0.13f), (SH * 0.645f), (SH *0.25f), (SH *0.25f)), playerGunBurst + " / " + countReload, guiSkin.customStyles[4]);

        // && binds before ||, so holding Z fires wherever the pointer is, while mouse button 0
        // fires only inside rectFire.
        if (rectFire.Contains (Input.mousePosition) && Input.GetMouseButton(0) || Input.GetKey(KeyCode.Z))
        {
			istexFire = false;
			
			// TT fires only with rounds left and outside its fire animation. The isPlaying check
			// keeps repeated GUI calls, while the button is held, from firing again before the
			// animation ends.
			if (SelWeapon == WEAPON_TT && DtimeReload >= 0 && DplayerGunBurst > 0 && !SPlayerProperties.GunTT.GetComponent<Animation>().isPlaying) {
				
				
				// The move to Ignore Raycast happens before CameraJerk because the coroutine runs
				// its first part, checkHit included, at once; Physics.Raycast skips that layer by
				// default, so the ray passes this object.
				gameObject.layer = 1;
				
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				
				StartCoroutine(CameraJerk());
			}
			
			// GUN also needs timeReload passed and a reserve not below 0. Its Fire animation
			// blocks the next round while playing, so the fire rate follows that clip's length.
			if (SelWeapon == WEAPON_GUN && Time.time > timeReload && countReload >= 0 && playerGunBurst > 0 && !SPlayerProperties.GunMachine.GetComponent<Animation>().isPlaying) {
				
				
				gameObject.layer = 1;
				
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				
				StartCoroutine(CameraJerk());
			}
			
			if (SelWeapon == WEAPON_RL) {
				
				// Example: a shot at 3.7 s sets DFireTime to 4.7, so the next shot is allowed after 4.7 s.
				if (counterRL <= 0 && Time.time > DFireTime) {
					
					DFireTime = Time.time + 1;
					
					if (PlayerPrefs.GetString("SoundOn") == "True")
						AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
				}

				else if(Time.time > DFireTime) {
				
					// Example: a TT shot at 3.7 s writes DFireTime 4 (4.2 truncated), so an RL
					// shot right after switching weapons is allowed from 4 s.
					DFireTime = Time.time + 1;
				
					StartCoroutine(CameraJerk());
				}
				
			}
			
			// While fire input is held, the fire button is drawn enlarged, 5 px up and left and
			// 0.236 × SH wide instead of 0.216 × SH; istexFire is reset to true here.
			if(!istexFire) {
				
				istexFire = true;
				
				GUI.DrawTexture(new Rect((SW - (SH * 0.237f))-5, (SH * 0.7f)-5, (SH *0.236f), (SH *0.236f)), texFire);
				
			}
			
			else {
				
				GUI.DrawTexture(new Rect((SW - (SH * 0.237f)), (SH * 0.7f), (SH *0.216f), (SH *0.216f)), texFire);
				
			}
						
		}
		
		else {
			
			istexFire = true;
			
		}
		
		if(!istexFire) {
			print("Istexfire");
			istexFire = true;
				
			GUI.DrawTexture(new Rect((SW - (SH * 0.237f))-5, (SH * 0.7f)-5, (SH *0.236f), (SH *0.236f)), texFire);
			
				
		}
			
		else {
				
			GUI.DrawTexture(new Rect((SW - (SH * 0.237f)), (SH * 0.7f), (SH *0.216f), (SH *0.216f)), texFire);
				
		}
		
		// Pause by button or Escape. The listener is muted at once, and the dialog's buttons
		// restore the volume if sound is on.
		if( !( PlayerProperties.playerHealth <= 0 )) {
			
			if(GUI.Button(new Rect(SW*0.02f, SH*0.04f, (SH * 0.108f), (SH * 0.108f)), texPause, guiSkin.customStyles[5]) || Input.GetKeyDown(KeyCode.Escape)) {
				
				if (PlayerPrefs.GetString("SoundOn") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick, 2.0f);
						
					isPause = true;
					
					AudioListener.volume = 0;

                if (isAdsPause)
                    isAdsPause = false;
				
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Runs synchronously up to its only yield, in the RL branch, so for TT and GUN the shot, the
	/// raycast and any reload finish inside the StartCoroutine call.
	/// </summary>
	public virtual IEnumerator CameraJerk()
	{
		
		if (SelWeapon == WEAPON_GUN)   {
			
			SPlayerProperties.GunMachine.GetComponent<Animation>().Play("Fire");
			
			if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioSource.PlayClipAtPoint(FireSound, transform.position);
				
			// On each GUN shot the character is raised 0.05 above this object's height.
			if(playerGunBurst > 0) {
				
				playerGunBurst = playerGunBurst  - 1; 
				
				checkHit();

                Vector3 temp = character.transform.position;

                temp.y = transform.position.y + 0.05f;

                character.transform.position = temp;
             }
						
			// Worked example: with 30 rounds and 90 in reserve, reloads take the reserve to 60, 30
			// and 0, so 120 rounds fire before countReload > 0 fails and the magazine stays empty.
			if (Time.time > timeReload && (playerGunBurst <= 0) && countReload > 0) {
				
				ReloadWeapon();
				
			}
		}
		
        if (SelWeapon == WEAPON_TT)
        {
            // TT also writes the RL throttle, rounded down to whole seconds; the RL branch in
            // DrawGamePlayGUI compares against it.
            DFireTime = (int)(Time.time + 0.5f);

            if (DplayerGunBurst > 0)
            {
				SPlayerProperties.GunTT.GetComponent<Animation>().Play("TTFire");
				
				AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
								
				checkHit();

                Vector3 temp = character.transform.position;

                temp.y = transform.position.y;

                character.transform.position = temp;

                // The round is taken after checkHit. Reaching 0 reloads straight back to 8, so TT
                // never runs dry.
                DplayerGunBurst = DplayerGunBurst - 1;

                if (DplayerGunBurst <= 0)
                {
                    ReloadWeapon();
                }
            }

            // Layer 2 is then replaced by Default, so this object can be struck by raycasts again
            // after a TT shot.
            gameObject.layer = 2;
		
			gameObject.layer = LayerMask.NameToLayer("Default");
        }
			
		if (SelWeapon == WEAPON_RL) {
			// The held rocket's Rigidbody leaves kinematic mode for the shot and goes back to
			// kinematic during the reload below.
			rocket.GetComponent<Rigidbody>().isKinematic = false;
			
			counterRL = counterRL - 1;
			

            prefebRLPartical.gameObject.SetActive(true);

            // The spawned copy is pushed mostly along this object's forward axis:
            // TransformDirection turns (-75, 75, 5000) from local into world space. What the shot
            // hits is decided by checkHit's raycast, not by this copy.
            prefebRL = (GameObject)Instantiate(rlRocket, rlRocket.transform.position, rlRocket.transform.rotation);
			
			prefebRL.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(new Vector3(-75,75,5000)));

            Vector3 temp = character.transform.position;

            temp.y = transform.position.y + 0.035f;

            character.transform.position = temp;
            

            // rlGunBurst is 1 before each shot, so checkHit runs once per rocket and the count
            // then reaches 0.
            if (rlGunBurst > 0) {

                checkHit();
                
                print("true");

                rlGunBurst = rlGunBurst - 1;
				
				
				
			}
			
			// The reload hides the held rocket, resets rlGunBurst and turns off the trail
			// particles; after one second the held rocket is shown again.
			if(rlGunBurst <= 0) {
				
				rlRocket.gameObject.SetActive(false);

                ReloadWeapon();

				rocket.GetComponent<Rigidbody>().isKinematic = true; 

                // The only yield: the rest of this branch runs a second later, after
                // StartCoroutine has returned.
                yield return new WaitForSeconds(1.0f);

                rlRocket.gameObject.SetActive(true);			
			}
			
			// Runs after the one-second wait, so on the last rocket (counterRL 0) the held rocket
			// is shown by the line above and then hidden again here.
			if(counterRL == 0) rlRocket.gameObject.SetActive(false);
						
		}
	}
	
	public virtual void changeWeapon()
	{
		
		// All three weapons are hidden first, then at most one is shown.
		SPlayerProperties.GunTT.SetActive(false);
		
		SPlayerProperties.GunMachine.SetActive(false);
		
		SPlayerProperties.RL.SetActive(false);
		
		isRL = false;
		
        if (SelWeapon == WEAPON_RL) {

            isRL = true;

            SPlayerProperties.RL.SetActive(true);
		}

        // During a GUN reload (Time.time not past timeReload), picking TT or GUN leaves no weapon
        // shown and SelectedGun unchanged, although SelWeapon has already been set.
        if (SelWeapon == WEAPON_TT && Time.time > timeReload ) {

            // SelectedGun stores 1 for TT and 2 for GUN; RL is never written.
            PlayerPrefs.SetInt("SelectedGun", 1);
            PlayerPrefs.Save();
            SPlayerProperties.GunTT.SetActive(true);

        }
		
		if (SelWeapon == WEAPON_GUN && Time.time > timeReload) {

            PlayerPrefs.SetInt("SelectedGun", 2);
            PlayerPrefs.Save();

            SPlayerProperties.GunMachine.SetActive(true);
        }
	}
	
	public virtual void ReloadWeapon()
	{
		if (SelWeapon == WEAPON_GUN) {
           
			if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
			
			SPlayerProperties.GunMachine.GetComponent<Animation>().Play("Reload");
			
			// Example: a reload at 12.6 s sets timeReload to 16, because the cast drops the
			// fraction of 16.6, so the lock lasts 3.4 s rather than 4.
			timeReload = (int) (Time.time + 4);
			
            isReloadSec = true;

            // The reserve drops by 30 and the magazine is filled to 30 in one step.
            countReload = countReload - 30;
				
			playerGunBurst = 30;

		}
		
		if (SelWeapon == WEAPON_TT) {
			
			// TT has no reserve; its count is set back to 8.
			SPlayerProperties.GunTT.GetComponent<Animation>().Play("TTReload");
			
			DplayerGunBurst = 8;
		}
		
		
		
		
		
		if (SelWeapon == WEAPON_RL) {
			
            // An RL reload turns off the trail particles and allows one more checkHit.
            prefebRLPartical.gameObject.SetActive(false);
		
			rlGunBurst = 1;
			
		}
	}


    /// <summary>
    /// Spawns an explosion at the hit point and removes it after 2 s, deactivates the struck
    /// helicopter, and sets isHeli_Destroy so that Update's queued Heli_2Active call shows Heli_2.
    /// </summary>
    public virtual void heli11Hit()
    {
        explosion = (GameObject)Instantiate(HeliExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);
        hit.collider.gameObject.SetActive(false);

        isHeli_Destroy = true;
        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }

    /// <summary>
    /// Same as heli11Hit but without setting isHeli_Destroy, so destroying Heli_2 brings in nothing
    /// further.
    /// </summary>
    public virtual void heli2Hit()
    {
        explosion = (GameObject)Instantiate(HeliExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);
        hit.collider.gameObject.SetActive(false);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }

    public virtual void Heli_2Active()
    {
        if (isHeli_Destroy)
        {
            Heli_2.SetActive(true);
        }
        
    }

    /// <summary>
    /// Deactivates the struck object and Factory, shows the destroyed factory model and turns on
    /// the large fire object.
    /// </summary>
    public virtual void factoryhit()
    {
        explosion = (GameObject)Instantiate(factoryExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);
        
        hit.collider.gameObject.SetActive(false);

        Destroy_Factory.SetActive(true);
        Factory.SetActive(false);
        largefireins.SetActive(true);
        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }
    
    /// <summary>
    /// The vehicle handlers below share one pattern: a car explosion at hit.point removed after 2
    /// s, the struck object deactivated, one matching destroyed model shown, and the Bomb clip if
    /// sound is on.
    /// </summary>
    public virtual void carhit()
    {   explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);

        destroyed_mrap_cougar4x4_veh.SetActive(true);
        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }
    /// <summary>
    /// Like carhit, but reveals destroyed_mrap_cougar4x4_veh1.
    /// </summary>
    public virtual void car1hit()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);

        destroyed_mrap_cougar4x4_veh1.SetActive(true);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);

    }

    /// <summary>
    /// Same pattern, revealing destroyed_3ds_file; truck1hit reveals destroyed_3ds_file1 and the
    /// f16 handlers reveal destroyed_f16a to destroyed_f16d in order.
    /// </summary>
    public virtual void truckhit()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);

       
        destroyed_3ds_file.SetActive(true);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }
    public virtual void truck1hit()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);

        
        destroyed_3ds_file1.SetActive(true);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }

    public virtual void f16hit1()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);


        destroyed_f16a.SetActive(true);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }
    public virtual void f16hit2()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);


        destroyed_f16b.SetActive(true);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }

    public virtual void f16hit3()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);


        destroyed_f16c.SetActive(true);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }

    public virtual void f16hit4()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);

        hit.collider.gameObject.SetActive(false);


        destroyed_f16d.SetActive(true);

        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }
    /// <summary>
    /// Any untagged collider struck by RL gets the explosion and sound, but nothing is hidden or
    /// replaced.
    /// </summary>
    public virtual void Untaggedhit()
    {
        explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

        Destroy(explosion, 2);


        if (PlayerPrefs.GetString("SoundOn") == "True")
            AudioSource.PlayClipAtPoint(Bomb, transform.position);
    }

    public virtual void checkHit()
	{
		
		// Viewport (0.5, 0.5) is the centre of Camera.main's view, where the crosshair is drawn,
		// so the shot goes where the player aims.
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

        // On a miss nothing happens and no handler runs.
        if (Physics.Raycast(ray, out hit))
        {
            // TT and GUN share one tag table and RL uses its own below, so a tag listed in only
            // one table does nothing for the other weapons.
            if (SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN)
            {
                Debug.DrawLine(transform.position, hit.point, Color.red);
                print(hit.collider.tag);

                if (hit.collider.tag == "StaticEnemyRifle")
                {
                    HitStaticEnemyRifle();
                }

                else if (hit.collider.tag == "StaticEnemyGun")
                {
                    HitStaticEnemyGun();
                }

                else if (hit.collider.tag == "PatrolEnemy")
                {
                    // Patrol enemies take bullets the same way as static rifle enemies.
                    HitStaticEnemyRifle();
                }
                else if (hit.collider.tag == "SniperLyingEnemy")
                {
                    HitSniperLyingEnemy();
                }

                else if (hit.collider.tag == "SniperEnemy")
                {
                    HitSniperEnemy();
                }

                else if (hit.collider.tag == "ParachuteEnemy")
                {
                    HitParachuteEnemy();
                }

             
                else if (hit.collider.tag == "Metal")
                {

                    // Metal and TankBody impact effects are removed after 1 s, concrete and
                    // building ones after 0.7 s.
                    GameObject prefebMetalHit = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);

                    Destroy(prefebMetalHit, 1);

                    AudioSource.PlayClipAtPoint(metalSound, transform.position);

                }

                else if (hit.collider.tag == "TankBody")
                {

                    GameObject prefebMetalHit = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);

                    Destroy(prefebMetalHit, 1);

                    AudioSource.PlayClipAtPoint(metalSound, transform.position);

                }

                else if (hit.collider.tag == "Concrete")
                {
                    GameObject prefebWallHit = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);

                    Destroy(prefebWallHit, 0.7f);

                    AudioSource.PlayClipAtPoint(concreteSound, transform.position);

                }
                else if (hit.collider.tag == "Building")
                {
                    GameObject prefebWallHit = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);

                    Destroy(prefebWallHit, 0.7f);

                    AudioSource.PlayClipAtPoint(concreteSound, transform.position);

                }
                else if (hit.collider.tag == "Dirt")
                {
                    GameObject prefebDirtHit = (GameObject)Instantiate(dirtEffect, hit.point, transform.rotation);

                    Destroy(prefebDirtHit, 1);

                }

                else if (hit.collider.tag == "Health")
                {

                    // 999.9999 is not exactly 1000, so OnGUI's health bar reads it through the
                    // else branch; the pickup is collected by shooting it and is then hidden.
                    PlayerProperties.playerHealth = 999.9999f;

                    hit.collider.gameObject.SetActive(false);

                }


            }

            if (SelWeapon == WEAPON_RL)
            {
                Debug.DrawLine(transform.position, hit.point, Color.red);

                if (hit.collider.tag == "PatrolEnemy")
                {

                    HitStaticEnemyRifle_RL();

                }
                else if (hit.collider.tag == "SniperEnemy")
                {

                    HitSniperEnemy_RL();

                }

                else if (hit.collider.tag == "wall1")
                {

                    // Colliders tagged wall1 to wall3 end the check with no effect for a rocket.
                    return;

                }

                else if (hit.collider.tag == "wall2")
                {

                    return;

                }

                else if (hit.collider.tag == "wall3")
                {

                    return;

                }

                else if (hit.collider.tag == "TankBody")
                {

                    // The tank object is removed 10 s later, after HitTank runs.
                    Destroy(hit.collider.gameObject, 10);

                    HitTank();

                }

                else if (hit.collider.tag == "factory_explode")
                {
                    factoryhit();
                    print("lag gaya fireeeeeeeeeeeeeee");
                }
                else if (hit.collider.tag == "Heli_Enemy")
                {
                    heli11Hit();
                }
                else if (hit.collider.tag == "Heli2_Enemy")
                {
                    heli2Hit();
                }
                else if (hit.collider.tag == "car")
                {
                    carhit();
                }
                else if (hit.collider.tag == "car1")
                {
                    car1hit();
                }
                else if (hit.collider.tag == "truck")
                {
                    truckhit();
                }
                else if (hit.collider.tag == "truck1")
                {
                    truck1hit();
                }
                else if (hit.collider.tag == "f16first")
                {
                    f16hit1();
                }
                else if (hit.collider.tag == "f16second")
                {
                    f16hit2();
                }
                else if (hit.collider.tag == "f16third")
                {
                    f16hit3();
                }
                else if (hit.collider.tag == "f16fourth")
                {
                    f16hit4();
                }
                else if (hit.collider.tag == "Untagged")
                {
                    Untaggedhit();
                }

            }
        }
	}
	
	public virtual void CheckpointClear()
	{
		
		
	}
	
	
	public virtual void HitSniperEnemy_RL()
	{
		
		
		GameObject prefebBloodHit = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);

		Destroy(prefebBloodHit, 0.5f);
		
		// A rocket takes 2 off the enemy's counter and kills in one hit, even when a bullet has
		// left it at 1.
		enemyPower = enemyPower - 2;
		
		if (enemyPower <= 0) {

            // Disabling the collider keeps later rays from striking this enemy while it dies.
            hit.collider.enabled = false;

            GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2.0f);

			score = score + 10;

            explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

            Destroy(explosion, 2);
            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioSource.PlayClipAtPoint(Bomb, transform.position);

            PlayAudioClip(enemyDie2, hit.point, 1.0f, 15) ;

			// Destroy takes effect at the end of the frame, so the ragdoll below can still read
			// the rotation of the object just passed to it.
			Destroy(hit.collider.gameObject);
			
			GameObject enemyRegdoll = (GameObject)Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation);
			
			Destroy(enemyRegdoll, 5);
			
						
			// The count stored for this collider goes back to 2 after the kill.
			enemyPower = 2;
		}
	}
	
	public virtual void HitStaticEnemyRifle_RL()
	{

		GameObject prefebBloodHit = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);

		Destroy(prefebBloodHit, 0.5f);
		
		enemyPower = enemyPower - 2;
		
		if (enemyPower <= 0) {

            hit.collider.enabled = false;

			score = score + 10;
			
            explosion = (GameObject)Instantiate(carExplosion, hit.point, transform.rotation);

            Destroy(explosion, 2);
            if (PlayerPrefs.GetString("SoundOn") == "True")
                AudioSource.PlayClipAtPoint(Bomb, transform.position);

            // Random.Range with ints excludes the upper bound, so randomIndex is 0 or 1, an even
            // pick between the two death animations.
            int randomIndex = Random.Range(0, 2);

			if (randomIndex == 1) {

				PlayAudioClip(enemyDie1, hit.point, 1.0f, 15) ;
				
				// The death clip is put on a higher animation layer so it plays over other clips
				// and is slowed to half speed; the Rigidbody is frozen so the body stays where it
				// falls.
				hit.collider.gameObject.GetComponent<Animation>()["Daying_on_back"].layer = 3;

				hit.collider.GetComponent<Animation>()["Daying_on_back"].speed = 0.5f; 

				hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_back");
				
				hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			
				Destroy(hit.collider.gameObject, 2.3f);
								
			}

			else {
				PlayAudioClip(enemyDie2, hit.point, 1.0f, 25); 

				hit.collider.gameObject.GetComponent<Animation>()["Daying_on_belt"].layer = 4;

				hit.collider.GetComponent<Animation>()["Daying_on_belt"].speed = 0.4f; 

				hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_belt");
				
				hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			
				Destroy(hit.collider.gameObject, 3.55f);
			
			}
						
			enemyPower = 2;
		}
	}

    public virtual void HitStaticEnemyRifle()
    {
        GameObject prefebBloodHit = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);

        Destroy(prefebBloodHit, 0.5f);

        // Bullets take 1, so a fresh counter of 2 needs two hits on the same enemy.
        enemyPower--;

        // == 0 matches the bullet step of 1: from the default 2, the second hit brings the count
        // to 0.
        if (enemyPower == 0)
        {
            hit.collider.enabled = false;

            score = score + 10;

            int randomIndex = Random.Range(0, 2);

            if (randomIndex == 1)
            {
                PlayAudioClip(enemyDie1, hit.point, 1.0f, 15);

                hit.collider.gameObject.GetComponent<Animation>()["Daying_on_back"].layer = 3;

                hit.collider.GetComponent<Animation>()["Daying_on_back"].speed = 0.5f;

                hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_back");

                hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                Destroy(hit.collider.gameObject, 2.3f);

            }

            else
            {
                PlayAudioClip(enemyDie2, hit.point, 1.0f, 25);

                hit.collider.gameObject.GetComponent<Animation>()["Daying_on_belt"].layer = 4;

                hit.collider.GetComponent<Animation>()["Daying_on_belt"].speed = 0.4f;

                hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_belt");

                hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                Destroy(hit.collider.gameObject, 3.55f);

            }

            enemyPower = 2;
        }
    }
    
	public virtual void HitStaticEnemyGun()
	{
		GameObject prefebBloodHit = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		
		// Here the count drops before the blood effect's Destroy is scheduled; the order does not
		// change the result.
		enemyPower--;
		
		Destroy(prefebBloodHit, 0.5f);
		
		
		if (enemyPower == 0) {

            hit.collider.enabled = false;

            // enemyDie1 is played here and again through PlayAudioClip below, which also plays its
            // clip on this object's AudioSource.
            GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2.0f);
			
			score = score + 10;

            int randomIndex = Random.Range(0, 2);

            if (randomIndex == 1)
            {
                PlayAudioClip(enemyDie1, hit.point, 1.0f, 15);

                hit.collider.gameObject.GetComponent<Animation>()["MG_Die_on_back"].layer = 3;

                hit.collider.GetComponent<Animation>()["MG_Die_on_back"].speed = 0.5f;

                hit.collider.gameObject.GetComponent<Animation>().Play("MG_Die_on_back");

                hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                Destroy(hit.collider.gameObject, 2.3f);

            }

            else
            {
                PlayAudioClip(enemyDie2, hit.point, 1.0f, 25);

                hit.collider.gameObject.GetComponent<Animation>()["MG_Die_on_belt"].layer = 4;

                hit.collider.GetComponent<Animation>()["MG_Die_on_belt"].speed = 0.8f;

                hit.collider.gameObject.GetComponent<Animation>().Play("MG_Die_on_belt");

                hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                Destroy(hit.collider.gameObject, 3.55f);

            }
						
			enemyPower = 2;
		}
		

	}

	public virtual void HitSniperLyingEnemy()
	{
		GameObject prefebBloodHit = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);

		Destroy(prefebBloodHit, 0.5f);
		
		enemyPower--;
		
		// Lying snipers have a single death clip, played at 0.2 speed, and are removed after 2 s.
		if (enemyPower == 0) {

            hit.collider.enabled = false;

            GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2.0f);

			score = score + 10;
			
			PlayAudioClip(enemyDie1, hit.point, 1.0f, 15);

            hit.collider.gameObject.GetComponent<Animation>()["Daying_lying"].layer = 3;

            hit.collider.GetComponent<Animation>()["Daying_lying"].speed = 0.2f;

            hit.collider.gameObject.GetComponent<Animation>().Play("Daying_lying");

            hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

            Destroy(hit.collider.gameObject, 2.0f);

			
			enemyPower = 2;
		}
		
	}

	public virtual void HitSniperEnemy()
	{
		GameObject prefebBloodHit = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);

		Destroy(prefebBloodHit, 0.5f);
		
		enemyPower--;
		
		if (enemyPower == 0) {

            hit.collider.enabled = false;

            GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2.0f);

			score = score + 10;
			
			PlayAudioClip(enemyDie2, hit.point, 1.0f, 15);
			
			// The sniper is replaced by a ragdoll that is removed after 5 s; the rotation read
			// works because Destroy waits for the end of the frame.
			Destroy(hit.collider.gameObject);
			
			GameObject enemyRegdoll = (GameObject)Instantiate(enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation);
			
			Destroy(enemyRegdoll, 5);
			
						
			enemyPower = 2;
		}
	}

	public virtual void HitParachuteEnemy()
	{
		GameObject prefebBloodHit = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);

		Destroy(prefebBloodHit, 0.5f);
		
		enemyPower--;
		
		if (enemyPower == 0) {

            hit.collider.enabled = false;

            GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2.0f);

			score = score + 10;

            int randomIndex = Random.Range(0, 2);

            // Parachute enemies fall on the back or squat; the squatting body is removed sooner,
            // after 1.2 s instead of 2.5 s.
            if (randomIndex == 1)
            {

                PlayAudioClip(enemyDie1, hit.point, 1.0f, 15);

                hit.collider.gameObject.GetComponent<Animation>()["Daying_on_back"].layer = 3;

                hit.collider.GetComponent<Animation>()["Daying_on_back"].speed = 0.5f;

                hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_back");

                hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                Destroy(hit.collider.gameObject, 2.5f);

            }

            else
            {
                PlayAudioClip(enemyDie2, hit.point, 1.0f, 25);

                hit.collider.gameObject.GetComponent<Animation>()["Daying_squat"].layer = 4;

                hit.collider.GetComponent<Animation>()["Daying_squat"].speed = 0.8f;

                hit.collider.gameObject.GetComponent<Animation>().Play("Daying_squat");

                hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                Destroy(hit.collider.gameObject, 1.2f);

            }
			
						
			enemyPower = 2;
		}
	}
	
	public virtual void HitTank()
	{
	
	}
	
	/// <summary>
	/// Smoke and fire spawn at the struck object's own position, not at hit.point, and are not
	/// destroyed here.
	/// </summary>
	public virtual void BuildingFire()
	{
		
		Instantiate(prefabBuildingSmoke, hit.collider.transform.position, hit.collider.transform.rotation);
		
		Instantiate(prefabBuildingFire, hit.collider.transform.position, hit.collider.transform.rotation);
		
	}
	
	/// <summary>
	/// Raises collectionActivation and clears zombieActive for other code to read.
	/// </summary>
	public void ActivateNextZombiesCollection()
	{

        collectionActivation = true;
        zombieActive = false;

    }

    // Ambience
    public void ForBirdsAudio()
    {
        isPlayBirdsAudio = true;
        Invoke("ForBirdsAudio", 15.0f);
    }

    public void ForCrowAudio()
    {
        isPlayCrowAudio = true;
        Invoke("ForCrowAudio", 20.0f);
    }

    public void ForWindCrossingAudio()
    {
        isPlayWindCrossingAudio = true;
        Invoke("ForWindCrossingAudio", 9.0f);
    }

    /// <summary>
    /// Setting health to 0 makes OnGUI show the game-over screen and save the best score on its
    /// next call.
    /// </summary>
    public void GameEndWrongly()
    {
        PlayerProperties.playerHealth = 0;
    }

    public void LevelExplosionTrue()
    {
        isPlayLevelExplosion = true;
    }

    public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance)
    {		
		// A temporary object placed at position carries its own AudioSource, with minDistance set
		// from distance.
		GameObject soundGameObject = new GameObject("One shot audio");
		
		soundGameObject.transform.position = position;
		
		AudioSource audioSource = (AudioSource)soundGameObject.AddComponent(typeof(AudioSource));

        audioSource.clip = clip;
		
		audioSource.volume = volume;
		
		audioSource.minDistance = distance;
		
		audioSource.Play();

        // The clip is also played on this object's AudioSource at volume scale 2, so callers hear
        // it from both sources.
        GetComponent<AudioSource>().PlayOneShot(clip, 2.0f);

        // The temporary object is destroyed after clip.length seconds, so the returned AudioSource
        // only lives that long.
        Destroy(soundGameObject, clip.length);
		
		return audioSource;
	}
	
	public virtual IEnumerator Load()
	{
		// Shows the large handheld activity indicator. Callers start this right before
		// Application.LoadLevel, and the code before the yield runs inside StartCoroutine, so the
		// indicator is on before loading begins.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0);
	}
}
