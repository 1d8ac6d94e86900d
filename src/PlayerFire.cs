using UnityEngine;
using System.Collections;

[RequireComponent(typeof (CharacterController ))]
[System.Serializable] 

public class PlayerFire : MonoBehaviour {

	/* =============Public Variables================= */
	 
	
	
	public GameObject  	prefebFireEffect;			// Fire Instantiate Effect.
	public GameObject 	prefebMetal;				// Metal Hit Instantiate Effect.
	public GameObject 	prefebWood;					// Wood Hit Instantiate Effect.
	public GameObject 	prefebTerrain;				// Terrain Hit Instantiate Effect.
	
	public GameObject 	rlRocket;					// Rocket Effect
	
	public GameObject 	prefebRLPartical;			// Rocket Effect for PC
	
	public GameObject 	gunFireFlamePos;			// Fire Effect Position
	public GameObject 	gunFireFlame;				// Fire Effect Gameobject.
	private GameObject 	prefebRL;					// Rocket Bomb GameObject.
	public GameObject 	prefabExplosion;			// Rocket Explosion Gameobject.
	public GameObject 	enemyRegdollPrefab;			// Enemy Die Gameobject.
	public GameObject   enemyFirePos;				// Enemy Die Effect Position.
	public GameObject 	zombie;						// All Zombies Collection.
	
	public GameObject   JoystickBG;					// Turn Player, BG GameObject.
	public GameObject   JoystickGameObj;			// Turn Player Inner Dot GameObject.
	public GameObject   touchPad;						// Fire Amd Snipper Camera Variation.
	
	public GameObject 	metalEffect;				// Metal Hit Effect
	public GameObject 	concreteEffect;				// Wall Hit Effect
	public GameObject 	dirtEffect;					// Dirt Hit Effect
	public GameObject 	bloodEffect;				// Enemy Hit Effect
	
	public GameObject 	brokenWall1;				// Brokern Wall Gameobject for Level 1.
	public GameObject 	brokenWall2;				// Brokern Wall Gameobject for Level 2.
	public GameObject 	brokenWall3;				// Brokern Wall Gameobject for Level 3.
	
	public GameObject 	wall1;						// Wall Gameobject for Level 1.
	public GameObject 	wall2;						// Wall Gameobject for Level 2.
	public GameObject 	wall3;						// Wall Gameobject for Level 3.
	
	public GameObject 	prefabBuildingFire;			// Burning Building Fire.
	public GameObject 	prefabBuildingSmoke;		// Burning Building Smoke.
	
	public GameObject 	wall1Effect;				// Wall 1 Fire and Smoke Gameobject
	public GameObject	drums1;						// fuel Drums
	public GameObject 	wall2Effect;				// Wall 2 Fire and Smoke Gameobject
	public GameObject	drums2;						// fuel Drums
	public GameObject 	wall3Effect;				// Wall 3 Fire and Smoke Gameobject
	public GameObject	drums3;						// fuel Drums
	public GameObject   rocket;						// Rocket Gmaeobject in Player Gun
	public GameObject[] level;						// Levels Zombies Collection Gameobject
	private Vector2			touchDeltaPosition;		// Touch Position
	public System.Object    y;
	public System.Object    x;
    
	public float speed = 0.8f;
	private Hashtable enemyPowers = new Hashtable();
	public int enemyPower {							// Enemy Power To die after Number Of hits, one count per enemy
		get { return enemyPowers.ContainsKey(hit.collider) ? (int)enemyPowers[hit.collider] : 2; }
		set { enemyPowers[hit.collider] = value; }
	}
	public int playerGunBurst = 30;
	public int DplayerGunBurst = 8;
	public int rlGunBurst = 1;
    
	public int timeReload;							// Player Gun Time to Reload
	public int DtimeReload;
	public float DFireTime;
	
	public int countReload = 90;					// Gun Reload Counter
	
	public int counterRL;
	[System.NonSerialized] 
	public static float rotationSpeed = 130f;		// Player Gun Rotation
    private int score;
    private int bestScore;
    
    public int tankHealth ;							// Tank Health.
    public int levelActive;							// Active Level
	
	[System.NonSerialized] 
	public  static int mapActive ;
	[System.NonSerialized] 
	public  static int stage ;
	public RaycastHit hit ;
	public bool isLog;
	[System.NonSerialized] 
	public static bool isSnipper=false;			
	[System.NonSerialized] 
	public static bool isPause=false;
	public bool isRL=false;
	public bool isReloadSec = false;
	public bool isReloadDef = false;				
	public bool isReloadRL = false;
    [System.NonSerialized] 
    public static bool isRocketFire = false;
    public bool istexFire = true;
    public bool isAdsPause = true;
	public bool collectionActivation = false;			// Zombies Collection Activation.
	public bool isDeathAds =  true;
	public bool isPlayLevelExplosion = true;
	[System.NonSerialized] 
	public static bool correctWallHit = false;
	
	public Texture snipper;
	public GUIText        uiText;
	public PlayerProperties  SPlayerProperties;
	
	public AudioClip ReloadSound, FireSound, TTFireSound, EmptyBurstSound, RLFireSound, woodSound, 
					 metalSound, concreteSound,  enemyDie1, enemyDie2, buttonClick, birdsAudio, 
					 crowAudio, windCrossing ,explosionSound, playerBreathe; 	
	
	public AnimationClip aniFire, aniReload, aniGetHit, hit1, hit2;
        
    private float SW;
    private float SH;
    
    	
	public GUISkin guiSkin;
        
    private Texture texPause;
    private Texture texFire;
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
     
	public Texture 		bloodTex;              				// Drawn When Player Hit

	public  float		clockFGMaxWidth;                    // Player Health Image Size
	
	public  float 	    currentHealth ;                     // Player Health
	
	private float 		startTime ;
    
    private int btnHealthX;
    private int btnHealthY; 
    private int btnHealthWidth;
    private int btnHealthHeight;
    
    
    public GameObject 	cameraPos;
	
	public Vector3     cameraVec; 

    public int WEAPON_TT    = 1;
    public int WEAPON_GUN   = 2;
    public int WEAPON_RL    = 3;
    public int SelWeapon    = 2;                           // Gun Selectes
    
    private Rect  		rectFire;						   // Play Fire Rect.
	
	public int zombieactive1 = 0;						   // every Activation.
	public int zombieactive2 = 0;
	public int zombieactive3 = 0;
	public int zombieactive4 = 0;
		
	
	public CharacterController character;			   	   // Character Controller 
	        
    public FirstPersonControl fpcScript;               	   //FirstPersonControl script Inside Camera.
    
    public RadarSystem radarScript;

	private bool zombieActive;
	
	public bool isPlayBirdsAudio = false;
	public bool isPlayCrowAudio = false;
	public bool isPlayWindCrossingAudio = false;
	public bool isbreathe = false;
    
    void Start () {
		SW = Screen.width;
		SH = Screen.height;
		
		stage = 1;
		isSnipper = false;
		counterRL = 8;
		mapActive = 1 ;
		correctWallHit = false;
		
		Invoke("ForBirdsAudio",1);
		Invoke("ForCrowAudio",20);
		Invoke("ForWindCrossingAudio",9);
		
		SelWeapon = WEAPON_GUN;
		rectFire = new Rect(SW - (SH * 0.237f), SH - (SH * 0.9f), (SH * 0.216f), (SH * 0.216f));
		
		SPlayerProperties.loadPlayerProperties();
        
        loadResources();
				
		
		tankHealth = 0;
		bestScore = PlayerPrefs.GetInt("bestScore");
		startTime = 10.0f;
		
		clockFGMaxWidth = clockFG.width;
		
		currentHealth = 100;
		btnHealthWidth = (int)(SH * 0.332f);
		btnHealthHeight = (int)(SH * 0.043f);
		
		btnHealthX = (int)(SH * 0.17f);
		btnHealthY = (int)(SH * 0.065f);
		
		guiSkin.customStyles[0].fontSize = (int) (SH * 0.035f);
		guiSkin.customStyles[1].fontSize = (int) (SH * 0.055f);
		guiSkin.customStyles[2].fontSize = (int) (SW * 0.05f);
		
		if(PlayerPrefs.GetString("SoundOn") == "False")
				AudioListener.volume = 0;
			else{
				PlayerPrefs.SetString("SoundOn","True");
				AudioListener.volume = 1;
			}
        
	}
	
	public virtual void loadResources(){
		
		texPause 			=	(Texture)Resources.Load("texPause", typeof(Texture));
		texFire 			=	(Texture)Resources.Load("texFire", typeof(Texture));
		texReload 			=	(Texture)Resources.Load("texReload", typeof(Texture));
        texSnipper          =   (Texture)Resources.Load("texSnipper", typeof(Texture));
        texRL               =   (Texture)Resources.Load("texRL", typeof(Texture));
        texSecGun           =   (Texture)Resources.Load("texSecGun", typeof(Texture));
        texDifGun           =   (Texture)Resources.Load("texDifGun", typeof(Texture));
		texStand			=	(Texture)Resources.Load("texStand", typeof(Texture));
        texSnipper          =   (Texture)Resources.Load("texSnipper", typeof(Texture));
        texSit              =   (Texture)Resources.Load("texSit", typeof(Texture));
        targetPointer       =   (Texture)Resources.Load("targetPointer", typeof(Texture));
		texDReload			=	(Texture)Resources.Load("texDReload", typeof(Texture));
		
        clockBG             =	(Texture)Resources.Load("clockBG", typeof(Texture));
        clockFG             =	(Texture)Resources.Load("clockFG", typeof(Texture));

        
		texResume 			=	(Texture)Resources.Load("texResume", typeof(Texture));
		texRestart 			=	(Texture)Resources.Load("texRestart", typeof(Texture));
		texMenu 			=	(Texture)Resources.Load("texMenu", typeof(Texture));
		texBG 				=	(Texture)Resources.Load("texBG", typeof(Texture));
		checkpointClear		=	(Texture)Resources.Load("texNextLevel", typeof(Texture));
		texZombie           =   (Texture)Resources.Load("texZombie", typeof(Texture));
		texPlayerBlood      =   (Texture)Resources.Load("texPlayerBlood", typeof(Texture));
		pause               =   (Texture)Resources.Load("paused", typeof(Texture));
		gameOver            =   (Texture)Resources.Load("GameOver", typeof(Texture));
	}
	
	public virtual void Update () {
		
		if(!(PlayerProperties.playerHealth >= 500))
			isbreathe = true;
		
		if(SPlayerProperties.GunMachine.GetComponent<Animation>().isPlaying == false && SelWeapon == WEAPON_GUN){
			Vector3 tempVector  =   character.transform.position;
			tempVector.y = character.transform.position.y;
			character.transform.position   = tempVector;
		}
		
		if(isPause){
			return;	
		}
			/*
			level one zombie destroy condition 
			*/
		
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf == true && collectionActivation == true && zombieactive1 == 0){
			level[1].SetActive(true);
			wall1Effect.SetActive(false);
			Destroy(wall1.gameObject);
			brokenWall1.SetActive(true);
			drums1.SetActive(false);
			stage = 2;
			mapActive = 2 ;
			rlRocket.gameObject.SetActive(true);
			collectionActivation = false;
			levelActive = 1;
			print("level 1");
			zombieactive1  = 1;
			//level one done
		}
		
		/*
		level two zombie destroy condition 
		*/
		
		
				if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf == true  && collectionActivation == true && zombieactive2 == 0 ){
			wall2Effect.SetActive(false);
			Destroy(wall2.gameObject);
			brokenWall2.SetActive(true);
			drums2.SetActive(false);
			mapActive = 3 ;
			stage = 3;
			rlRocket.gameObject.SetActive(true);
			print("zombies activated");
			level[2].SetActive(true);
			collectionActivation = false;
			levelActive = 2;
			zombieactive2  = 1;
		}// level two done
		
		/*
		level three zombie destroy condition 
		*/
		
		if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf == true  && collectionActivation == true && zombieactive3 == 0){
			wall3Effect.SetActive(false);
			Destroy(wall3.gameObject);
			brokenWall3.SetActive(true);
			mapActive = 4 ;
			stage = 4;
			drums3.SetActive(false);
			rlRocket.gameObject.SetActive(true);
			level[3].SetActive(true);
			//level three done
			collectionActivation = false;
			levelActive = 3;
			zombieactive3  = 1;
		}
		
		/*
		level four zombie destroy condition 
		*/
		
				if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && level[levelActive].activeSelf == true  && collectionActivation == true && zombieactive4 == 0){
			rlRocket.gameObject.SetActive(true);
			level[4].SetActive(true);//game end
			collectionActivation = false;
			levelActive = 4;
			zombieactive4  = 1;
		}
		
		if(levelActive == 4){
			print("Game End!");	
		}
		
	}
    
    public virtual void OnGUI(){
 	
	    	GUI.skin    =   guiSkin;
	    	
	    	if(MIniTanksBulletCollision.isDrawBloodTexture){
				
				print("isDrawBloodTexture");
				GUI.DrawTexture(new Rect(Screen.width * 0.5f, Screen.height*0.5f, Screen.width * 0.5f, Screen.height*0.5f),bloodTex);
			}
			
			guiSkin.customStyles[2].fontSize = Screen.width /40;
	    	guiSkin.customStyles[3].fontSize = Screen.width /10;
	    	guiSkin.customStyles[4].fontSize = Screen.width /50;
	    	guiSkin.customStyles[5].fontSize = Screen.width / 40;
	    	
	    	if(PlayerProperties.playerHealth > 0 && !isSnipper && !isPause)
	    		GUI.DrawTexture(new Rect(SW/2-targetPointer.width/3.7f, SH/2-targetPointer.height/3.4f, targetPointer.width/2, targetPointer.height/2),targetPointer);
	    	
	    	
	    	
	    	GUI.Label(new Rect(SH * 0.03f, SH * 0.16f, SH * 0.2f, SH * 0.2f), "Score : "+score, guiSkin.customStyles[5]);
	        
	        GUI.Label(new Rect(SH * 0.03f, SH * 0.21f, SH * 0.2f, SH * 0.2f), "Best   : "+PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[5]);
	    	
	    	
	    	if(MIniTanksBulletCollision.isDrawBloodTexture){
				
				print("isDrawBloodTexture");
		GUI.DrawTexture(new Rect(Screen.width * 0.5f, Screen.height*0.5f, Screen.width * 0.5f, Screen.height*0.5f),bloodTex);
		}
	    	
	    	if(level[levelActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0){	// Level Done
				
				if(isPlayLevelExplosion == true && levelActive == 0){
					if(PlayerPrefs.GetString("SoundOn") == "True")
						PlayAudioClip(explosionSound,brokenWall1.transform.position, 1, 50);
					isPlayLevelExplosion = false;
					Invoke("LevelExplosionTrue",15);
				}
				
				if(isPlayLevelExplosion == true && levelActive == 1){
					if(PlayerPrefs.GetString("SoundOn") == "True")
						PlayAudioClip(explosionSound,brokenWall2.transform.position, 1, 50);
					isPlayLevelExplosion = false;
					Invoke("LevelExplosionTrue",15);
				}
				
				if(isPlayLevelExplosion == true && levelActive == 2){
					if(PlayerPrefs.GetString("SoundOn") == "True")
						PlayAudioClip(explosionSound,brokenWall3.transform.position, 1, 50);
					isPlayLevelExplosion = false;
					Invoke("LevelExplosionTrue",15);
				}
	    		
	    		if(zombieActive == false){
	    			Invoke("ActivateNextZombiesCollection",10);
	    			zombieActive = true;
	    		}	
	    		
				if(levelActive == 0)
					wall1Effect.SetActive(true);
				
				if(levelActive == 1)
					wall2Effect.SetActive(true);
				
				if(levelActive == 2)
					wall3Effect.SetActive(true);
								
				GUI.DrawTexture(new Rect(SH *0.55f, SH *0.05f,  SH *0.6f, SH * 0.15f),checkpointClear);
	    	}
	    	
	    	if(PlayerProperties.playerHealth <= 0){			// Player Dead 
	    		fpcScript.enabled = false;
	    		radarScript.enabled = false;
	    		JoystickBG.SetActive(false); 				//Turn Player, BG GameObject.
				JoystickGameObj.SetActive(false);			// Turn Player Inner Dot GameObject.
				touchPad.SetActive(false);					// Fire Amd Snipper Camera Variation.
				
				
	    		
	    		if(isDeathAds != false)
	    			isDeathAds = false;
				
				if(score > bestScore){
	            	bestScore = score;
	            	PlayerPrefs.SetInt("bestScore",bestScore);
	            	PlayerPrefs.Save();
	        	}
	        	
	        	
	        	GUI.DrawTexture(new Rect(0, 0, SW, SH),texBG);
				
	            GUI.DrawTexture(new Rect(SH * 0.525f, SH * 0.15f, SH * 0.65f, SH * 0.2f), gameOver);
	            
	            if(GUI.Button(new Rect(SW * 0.26f, SH * 0.45f, SH*0.3f, SH*0.1f), string.Empty, guiSkin.customStyles[1]))
	            {
	            	if(PlayerPrefs.GetString("SoundOn") == "True")
	            	GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
	            	StartCoroutine(Load());
	                isPause = false;
	                Application.LoadLevel(2);
	                return;	
	            }
	            
	     		if(GUI.Button(new Rect(SW * 0.56f, SH * 0.45f, SH*0.3f, SH*0.1f), string.Empty, guiSkin.customStyles[2]))
	            {	
					if(PlayerPrefs.GetString("SoundOn") == "True")
	            	GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
	            	StartCoroutine(Load());
	                Application.LoadLevel(1);
	                return;	
	            }
	    	}
	    	
	    	float fillWidth;
            
			if(PlayerProperties.playerHealth == 1000){
				fillWidth = currentHealth / 100 *btnHealthWidth / 1.23f;
			}
			else{
				currentHealth = PlayerProperties.playerHealth;
				fillWidth = currentHealth / 1000 *btnHealthWidth / 1.23f;
			}
            
            GUI.DrawTexture(new Rect(SH * 0.21f, btnHealthY + (btnHealthY * 0.55f), fillWidth, btnHealthHeight - ((btnHealthHeight * 1.6f))), clockFG);
            GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
            
            
			if(SniperEnemyAI.enemiesStop){
				
				JoystickBG.SetActive(false); 				//Turn Player, BG GameObject.
				JoystickGameObj.SetActive(false);
			}
            // if Player not dead, game not paused, and All enemies not stopped;
            if(!isPause && PlayerProperties.playerHealth > 0 && !SniperEnemyAI.enemiesStop)
                DrawGamePlayGUI();
			// if Player not dead, game paused
            if(isPause && PlayerProperties.playerHealth > 0)
                DrawPauseDialog();
	    	
	}
	
	public virtual void DrawPauseDialog(){

        fpcScript.enabled = false;
        radarScript.enabled = false;
        
        JoystickBG.SetActive(false); 				//Turn Player, BG GameObject.
		JoystickGameObj.SetActive(false);			// Turn Player Inner Dot GameObject.
		touchPad.SetActive(false);					// Fire Amd Snipper Camera Variation.
		
        guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
        
        guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
        
        guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth * 0.1f;
        
        guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		
		
        GUI.DrawTexture(new Rect(0, 0, SW, SH),texBG);
		guiSkin.customStyles[0].fontSize = Screen.width / 10;
		
        GUI.DrawTexture(new Rect(SH * 0.525f, SH * 0.15f, SH * 0.65f, SH * 0.2f), pause);
        
        if(GUI.Button(new Rect(SW * 0.16f, SH * 0.45f, SH*0.3f, SH*0.1f), string.Empty, guiSkin.customStyles[0]))
        {
        	if(PlayerPrefs.GetString("SoundOn") == "True")
            	AudioListener.volume = 1;
        	if(PlayerPrefs.GetString("SoundOn") == "True")
            	GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
            isPause = false;
            isAdsPause = true;
            return;
        }
        
        if(GUI.Button(new Rect(SW * 0.41f, SH * 0.45f, SH*0.3f, SH*0.1f), string.Empty, guiSkin.customStyles[1]))
        {
        	if(PlayerPrefs.GetString("SoundOn") == "True")
            	AudioListener.volume = 1;
        	if(PlayerPrefs.GetString("SoundOn") == "True")
            	GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
        	StartCoroutine(Load());
            isPause = false;
            Application.LoadLevel(2);
            isAdsPause = true;
            return;
            
        }
        
        if(GUI.Button(new Rect(SW * 0.66f, SH * 0.45f, SH*0.3f, SH*0.1f), string.Empty, guiSkin.customStyles[2]))
        {
        	GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
        	if(PlayerPrefs.GetString("SoundOn") == "True")
            	AudioListener.volume = 1;
            StartCoroutine(Load());
            isPause = false;
            Application.LoadLevel(1);
            isAdsPause = true;
            return;
        }
	}

	public  virtual void DrawGamePlayGUI()
	{
	    
		if(isSnipper){
			if(SelWeapon == WEAPON_GUN){
				GetComponent<Camera>().fieldOfView = 10;
				GUI.DrawTexture (new Rect(0,0,SW,SH),snipper, ScaleMode.StretchToFill);
			}
			else
				GUI.DrawTexture(new Rect(SW/2-targetPointer.width/3.7f, SH/2-targetPointer.height/3.4f, targetPointer.width/2, targetPointer.height/2),targetPointer);
		}
		else
			GetComponent<Camera>().fieldOfView = 40;

		if( GUI.Button(
			new Rect(SW - (SH*0.146f),SH * 0.401f ,SH*0.128f,SH*0.128f),
			texSnipper, guiSkin.customStyles[5]))
			if(!(Time.time <= timeReload))
				isSnipper =  !isSnipper;

		fpcScript.enabled = true;
		radarScript.enabled = true;
		
		JoystickBG.SetActive(true); 				//Turn Player, BG GameObject.
		JoystickGameObj.SetActive(true);			// Turn Player Inner Dot GameObject.
		touchPad.SetActive(true);					// Fire Amd Snipper Camera Variation.
		
		if( GUI.Button(
			new Rect(SH * 0.03f,SH * 0.27f ,SH*0.23f,SH*0.116f),
			texDifGun, guiSkin.customStyles[5])){
			SelWeapon	=	WEAPON_TT;	
			isSnipper = false;
			changeWeapon();
		}
			
		if( GUI.Button(
			new Rect(SH * 0.03f,SH * 0.575f ,SH*0.23f,SH*0.116f),
			texSecGun, guiSkin.customStyles[5])){
			SelWeapon	=	WEAPON_GUN;
			changeWeapon();
		}
		
		if( GUI.Button(
			new Rect(SH * 0.03f,SH * 0.42f ,SH*0.23f,SH*0.116f),
			texRL, guiSkin.customStyles[5])){
			SelWeapon	=	WEAPON_RL;
			changeWeapon();	
			isSnipper = false;
		}
		
		
		GUI.Label(new Rect(SH * 0.15f,SH * 0.34f, SH*0.25f, SH*0.25f), DplayerGunBurst+" / \u221E", guiSkin.customStyles[4]);
		GUI.Label(new Rect(SH * 0.15f,SH * 0.48f, SH*0.25f, SH*0.25f), counterRL+" / 8", guiSkin.customStyles[4]);
		GUI.Label(new Rect(SH * 0.13f,SH * 0.645f, SH*0.25f, SH*0.25f), playerGunBurst + " / "+countReload, guiSkin.customStyles[4]);

        if(rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0) || Input.GetKey(KeyCode.Z)) // FIRE btn
        {
			istexFire = false;
			if(SelWeapon == WEAPON_TT && DtimeReload >= 0 && DplayerGunBurst>0
					&& SPlayerProperties.GunTT.GetComponent<Animation>().isPlaying == false ) {
				
				gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				
				// play fire burst.
				StartCoroutine(CameraJerk());
             
            }
			// for gun //
			if(SelWeapon == WEAPON_GUN && !(Time.time <= timeReload) && countReload>=0 && playerGunBurst>0 
					&& SPlayerProperties.GunMachine.GetComponent<Animation>().isPlaying == false ) 
			{
				gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
				// play fire burst.
				StartCoroutine(CameraJerk());
			}
			
			// for RL //
			if(SelWeapon == WEAPON_RL)
				if(counterRL <= 0 && !(Time.time <= DFireTime)){
					DFireTime = Time.time + 1;
					if(PlayerPrefs.GetString("SoundOn") == "True")
						AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
				}
				else if(!(Time.time <= DFireTime)){
					DFireTime = Time.time + 1;
					// play fire burst.
					StartCoroutine(CameraJerk());
				}
		
			
			if(!istexFire){
				
				istexFire = true;
				GUI.DrawTexture(new Rect((SW - (SH*0.237f))-5, (SH*0.7f)-5, (SH*0.236f), (SH*0.236f)),texFire);
			}
			else{
				
				GUI.DrawTexture(new Rect(SW - (SH*0.237f), SH* 0.7f, SH*0.216f, SH*0.216f),texFire);
				}
			
			istexFire = true;

        }
        else{
        	istexFire = true;
		}
		
		if(!istexFire){
			istexFire = true;
			GUI.DrawTexture(new Rect((SW - (SH*0.237f))-5, (SH*0.7f)-5, (SH*0.236f), (SH*0.236f)),texFire);
		}
		else{
				
			GUI.DrawTexture(new Rect(SW - (SH*0.237f), SH* 0.7f, SH*0.216f, SH*0.216f),texFire);
		}
            
		
		if(PlayerProperties.playerHealth > 0){
			 if(GUI.Button(new Rect(SW*0.02f,SH*0.04f,SH*0.108f,SH*0.108f),
				texPause, guiSkin.customStyles[5]) || Input.GetKeyDown(KeyCode.Escape))
	        {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					GetComponent<AudioSource>().PlayOneShot(buttonClick,2);
				
				isPause = true;
				AudioListener.volume = 0;
				if(isAdsPause)
					isAdsPause=false;
	        
			}
		}
	        

	}

    public  virtual IEnumerator CameraJerk()
    {
        /*
		 this function is for player Gun for the time burst and Rocket Burst.
		 */
		
		if(SelWeapon == WEAPON_GUN){
			SPlayerProperties.GunMachine.GetComponent<Animation>().Play("Fire");
			// play sounds
			if(PlayerPrefs.GetString("SoundOn") == "True")
				AudioSource.PlayClipAtPoint(FireSound, transform.position);
			
			if(playerGunBurst > 0){
				playerGunBurst--;
				checkHit();
				Vector3 tempVector  =   character.transform.position;
				tempVector.y = transform.position.y + 0.05f;
				character.transform.position   = tempVector;
			}
			
			if(!(Time.time <= timeReload) && playerGunBurst <= 0 && countReload > 0)
				ReloadWeapon();
		}

		if(SelWeapon == WEAPON_TT){
			DFireTime = (int)(Time.time + 0.5f);
            if(DplayerGunBurst > 0){
               
				SPlayerProperties.GunTT.GetComponent<Animation>().Play("TTFire");
				AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
				checkHit();
				Vector3 tempVector  =   character.transform.position;
				tempVector.y = transform.position.y;
				character.transform.position   = tempVector;
				
                DplayerGunBurst--;
				
				if(DplayerGunBurst <= 0)
					ReloadWeapon();
			}
			gameObject.layer = 2;
			gameObject.layer = LayerMask.NameToLayer("Default");
		}
	
		if(SelWeapon == WEAPON_RL)
		{
			rocket.GetComponent<Rigidbody>().isKinematic = false;
			counterRL--;
			prefebRLPartical.gameObject.SetActive(true);
			prefebRL  =	(GameObject)Instantiate (rlRocket, rlRocket.transform.position, rlRocket.transform.rotation);
	    	prefebRL.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(new Vector3(-75,75, 5000)));
				
			Vector3 tempVector  =   character.transform.position;
			tempVector.y = transform.position.y + 0.035f;
			character.transform.position   = tempVector;
			
			if(rlGunBurst > 0)
			{
			    checkHit();
								
				print("true");
				rlGunBurst--;
			}
			
			if(rlGunBurst <= 0)
			{
				rlRocket.gameObject.SetActive(false);
				ReloadWeapon();
				rocket.GetComponent<Rigidbody>().isKinematic = true; 		// rocket Disable.
				yield return new WaitForSeconds(1);
				rlRocket.gameObject.SetActive(true);
			}
		
			if(counterRL == 0)
				rlRocket.gameObject.SetActive(false);
		}
    }
    
	
    public  virtual void changeWeapon()
    {
		SPlayerProperties.GunTT.SetActive(false);
		SPlayerProperties.GunMachine.SetActive(false);
		SPlayerProperties.RL.SetActive(false);
		isRL		=	false;
    		
    	if(SelWeapon == WEAPON_RL) {
    		isRL	=	true;
    		SPlayerProperties.RL.SetActive(true);
    	}
    	
    	if( SelWeapon == WEAPON_TT && !(Time.time <= timeReload)) {
			PlayerPrefs.SetInt("SelectedGun",1);
        	PlayerPrefs.Save();
			SPlayerProperties.GunTT.SetActive(true);
        }

    	if( SelWeapon == WEAPON_GUN && !(Time.time <= timeReload))
    		SPlayerProperties.GunMachine.SetActive(true);
    }
    
    
   
    public virtual void ReloadWeapon()
    {
		
		if(SelWeapon == WEAPON_GUN) {
			if(PlayerPrefs.GetString("SoundOn") == "True")
				AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
			SPlayerProperties.GunMachine.GetComponent<Animation>().Play("Reload");
			timeReload =        (int)(Time.time + 4);
			isReloadSec =       true;
			countReload-=       30;
			playerGunBurst =    30;
		}
        
        if(SelWeapon == WEAPON_TT) {
			SPlayerProperties.GunTT.GetComponent<Animation>().Play("TTReload");
			DplayerGunBurst=8;
		}
		
        if(SelWeapon == WEAPON_RL)
		{
			prefebRLPartical.gameObject.SetActive(false);
			rlGunBurst =        1;
		}
    }
     
   
    public virtual void checkHit()
    {
        Ray ray 				= 	Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0)); 
		if (Physics.Raycast(ray, out hit)) 
	    {
	    	if(SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN){
			Debug.DrawLine(transform.position, hit.point, Color.red);
            print(hit.collider.tag);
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
	 				
				case "Metal":
					GameObject prefebMetalHit = Instantiate (metalEffect, hit.point, transform.rotation) as GameObject;
					Destroy( prefebMetalHit, 1 );
					
					// play sound
					if(PlayerPrefs.GetString("SoundOn") == "True")
						AudioSource.PlayClipAtPoint(metalSound, transform.position);
					break;
				
	        	case "TankBody":
		        	GameObject prefebTankHit = Instantiate (metalEffect, hit.point, transform.rotation) as GameObject;
					Destroy( prefebTankHit, 1 );
					
					// play sound
					if(PlayerPrefs.GetString("SoundOn") == "True")
						AudioSource.PlayClipAtPoint(metalSound, transform.position);
		            break;
		            
		        case "Concrete":
		        	GameObject prefebConcrete = Instantiate (concreteEffect, hit.point, transform.rotation) as GameObject;
					Destroy(prefebConcrete, 0.7f);
					
					// play sound
					if(PlayerPrefs.GetString("SoundOn") == "True")
						AudioSource.PlayClipAtPoint(concreteSound,transform.position);
		            break;
		            
		        case "Building":
		        	GameObject prefebBuilding = Instantiate (concreteEffect, hit.point, transform.rotation) as GameObject;
					Destroy(prefebBuilding, 0.7f);
					
					// play sound
					if(PlayerPrefs.GetString("SoundOn") == "True")
						AudioSource.PlayClipAtPoint(concreteSound,transform.position);
		            break;
		            
		        case "Dirt":
		        	GameObject prefebTerrain = Instantiate (dirtEffect, hit.point, transform.rotation) as GameObject;
					Destroy( prefebTerrain, 1 );
		            break;
		        
		        case "Health":
		        	
		        	PlayerProperties.playerHealth = 999.9999f;
		        	hit.collider.gameObject.SetActive(false);
		        
		        break;
		        
	    	}
 	}
			if(SelWeapon == WEAPON_RL){
	    		 Debug.DrawLine(transform.position, hit.point, Color.red);
        		switch(hit.collider.tag)
       			{
		        	case "TankBody":
		        	    Destroy(hit.collider.gameObject, 10);
				    	HitTank();
					    break;
					    
					case "wall1":
		            	break;
		            	
		            case "wall2":
		            	break;
		            	
		            case "wall3":
		            	break;
		            	
		            case "Building":
		            	
		            	break; 
	    		}
      		}
      	}
	}
	
	public virtual void CheckpointClear()
	{
	}
	
	public  virtual void HitStaticEnemyRifle()
	{
		GameObject prefebBloodHit = Instantiate (bloodEffect, hit.point, transform.rotation) as GameObject;
		Destroy( prefebBloodHit, 0.5f );
		
	    enemyPower--;
	    if(enemyPower == 0)
	     {
	        hit.collider.enabled = false;
	        score+=10;
			int randomIndex = Random.Range(0,2);
			
			if(randomIndex == 1)
			{
				PlayAudioClip(enemyDie1, hit.point, 1, 15);
				hit.collider.gameObject.GetComponent<Animation>()["Daying_on_back"].layer = 3;
				hit.collider.GetComponent<Animation>()["Daying_on_back"].speed = 0.5f;
				hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_back");
				hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				Destroy (hit.collider.gameObject, 2.3f);

			}
			else
			{
			    PlayAudioClip(enemyDie2, hit.point, 1, 25);
				hit.collider.gameObject.GetComponent<Animation>()["Daying_on_belt"].layer = 4;
				hit.collider.GetComponent<Animation>()["Daying_on_belt"].speed = 0.4f;
				hit.collider.gameObject.GetComponent<Animation>().Play("Daying_on_belt");
				hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				Destroy (hit.collider.gameObject, 3.55f);
			}
			
			enemyPower = 2;
	    }
	}
	
	public virtual void HitStaticEnemyGun()
	{
		GameObject prefebBloodHit = Instantiate (bloodEffect, hit.point, transform.rotation) as GameObject;
		Destroy( prefebBloodHit, 0.5f );
		
	    enemyPower--;
	    if(enemyPower == 0)
	     {
	        hit.collider.enabled = false;
	        GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2);
	        score+=10;

			
			int randomIndex = Random.Range(0,2);
			if(randomIndex == 1)
			{
			    PlayAudioClip(enemyDie1, hit.point, 1, 15);
				hit.collider.gameObject.GetComponent<Animation>()["MG_Die_on_back"].layer = 3;
				hit.collider.GetComponent<Animation>()["MG_Die_on_back"].speed = 0.5f;
				hit.collider.gameObject.GetComponent<Animation>().Play("MG_Die_on_back");
				hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				Destroy (hit.collider.gameObject, 2.3f);

			}
			else
			{
			    PlayAudioClip(enemyDie2, hit.point, 1, 25);
				hit.collider.gameObject.GetComponent<Animation>()["MG_Die_on_belt"].layer = 4;
				hit.collider.GetComponent<Animation>()["MG_Die_on_belt"].speed = 0.8f;
				hit.collider.gameObject.GetComponent<Animation>().Play("MG_Die_on_belt");
				hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				Destroy (hit.collider.gameObject, 3.55f);
			}
			enemyPower = 2;
	    }
	}
	
	public virtual void HitSniperLyingEnemy(){
		GameObject prefebBloodHit = Instantiate (bloodEffect, hit.point, transform.rotation) as GameObject;
		Destroy( prefebBloodHit, 0.5f );
		
	    enemyPower--;
	    if(enemyPower == 0)
	     {
	        hit.collider.enabled = false;
	        GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2);
	        score+=10;

			PlayAudioClip(enemyDie1, hit.point, 1, 15);
			hit.collider.gameObject.GetComponent<Animation>()["Daying_lying"].layer = 3;
			hit.collider.GetComponent<Animation>()["Daying_lying"].speed = 0.2f;
			hit.collider.gameObject.GetComponent<Animation>().Play("Daying_lying");
			hit.collider.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			Destroy (hit.collider.gameObject, 2);


			enemyPower = 2;
	    }	
	}
	
	public virtual void HitSniperEnemy(){
		 GameObject prefebBloodHit = Instantiate (bloodEffect, hit.point, transform.rotation) as GameObject;
		Destroy( prefebBloodHit, 0.5f );
		
	    enemyPower--;
	    if(enemyPower == 0)
	     {
	        hit.collider.enabled = false;
	        GetComponent<AudioSource>().PlayOneShot(enemyDie1, 2);
	        score+=10;

			PlayAudioClip(enemyDie2, hit.point, 1, 15);
			Destroy( hit.collider.gameObject);
			GameObject enemyRegdoll = Instantiate (enemyRegdollPrefab, hit.point, hit.collider.gameObject.transform.rotation) as GameObject;
			Destroy( enemyRegdoll, 5 );

			enemyPower = 2;
	    }	
	}
	
	// tank Hit
	public  virtual void HitTank()
	{
		
	}
	
	
	public virtual void BuildingFire(){
		Instantiate(prefabBuildingSmoke, hit.collider.transform.position, hit.collider.transform.rotation);
		Instantiate(prefabBuildingFire, hit.collider.transform.position, hit.collider.transform.rotation);
	}
	
	public virtual void ActivateNextZombiesCollection(){
		collectionActivation = true;
		zombieActive = false;
	}
	
	public virtual void ForBirdsAudio(){
		isPlayBirdsAudio = true;
		Invoke("ForBirdsAudio",15);
	}
	
	public virtual void ForCrowAudio(){
		isPlayCrowAudio = true;
		Invoke("ForCrowAudio",20);
	}
	
	public virtual void ForWindCrossingAudio(){
		isPlayWindCrossingAudio = true;
		Invoke("ForWindCrossingAudio",9);
	}
	
	public virtual void GameEndWrongly(){
		
		PlayerProperties.playerHealth = 0;
	}
	
	
	public virtual void LevelExplosionTrue(){
		isPlayLevelExplosion = true;
	}
	
	public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance){
		GameObject audioObject = new GameObject("One shot audio");
		audioObject.transform.position = position;
		AudioSource source = (AudioSource)audioObject.AddComponent(typeof(AudioSource));
		source.clip = clip;
		source.volume = volume;
		source.minDistance = distance;
		source.Play();
		GetComponent<AudioSource>().PlayOneShot(clip,2);
		Destroy(audioObject, clip.length);
		return source;
	}
    
	public virtual IEnumerator Load(){
			
	#if UNITY_ANDROID || UNITY_IOS
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
	#endif
			yield return new WaitForSeconds (0);
		
		}
	
	public virtual void Main () {}
}
