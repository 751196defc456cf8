/*
 * Sets up and runs one delivery in a Unity scene. Awake applies graphics settings from
 * CONFIG_EXIT, then picks the truck, weather, cargo and destination from MAIN_MENU values; in one
 * run out of three it first shows an offer for a timed delivery. Each frame, LateUpdate polls
 * shared static flags (CHECK_FINISH.FINISH_CARGO, CARGO_LOST, FUEL_IS_OUT, SLOW_MO, CLOCK_TIME)
 * and turns them into window, sound and Time.timeScale changes, moving each flag to a value that
 * stops the reaction from repeating. Mouse releases are raycast against 3D button colliders to
 * drive the windows. Activating LOADING_SCREEN is the signal that, on the following LateUpdate,
 * saves fuel and loads scene 0.
 */
using UnityEngine;

public class GAME : MonoBehaviour {
	public AudioClip FINISH_SOUND;
	public AudioClip SMS;
	public AudioClip FUEL_OUT_SND;
	
	public AudioClip ECHO;
	public AudioClip FALIED_SND;
	public AudioClip CLICK;

    /// <summary>
    /// Camera follower whose target Awake points at the chosen truck; TRUCK1_ to TRUCK4_ are the
    /// follow targets that go with the TRUCK1 to TRUCK4 objects.
    /// </summary>
    public SmoothFollow cameraScript;
    public Transform TRUCK1_;
    public Transform TRUCK2_;
    public Transform TRUCK3_;
    public Transform TRUCK4_;


    /// <summary>
    /// Pause window and its buttons. Each one is compared with the collider hit by a mouse-release
    /// raycast, so each needs a collider.
    /// </summary>
    public GameObject PAUSE_WIN;
    public GameObject PAUSE_RESUME;
    public GameObject PAUSE_MENU;
    public GameObject PAUSE_QUIT;
    public GameObject PAUSE_QUIT_WIN;
    public GameObject PAUSE_QUIT_OK;
    public GameObject PAUSE_QUIT_CANCEL;

    public GameObject TERR;
    /// <summary>
    /// Object that LateUpdate rotates to face CURRENT_BASE each frame; it is hidden while paused.
    /// </summary>
    public GameObject STRELKA;
    public GameObject ANIMALS;

    /// <summary>
    /// Its active state is polled every LateUpdate as the signal to save fuel and load scene 0.
    /// </summary>
    public GameObject LOADING_SCREEN;

    public GameObject GUI;
    public GameObject MOBILE_GUi;
    public GameObject WAYPOINT;
    public GameObject PAUSE_BUTTOn;

    /// <summary>
    /// Destination triggers. Only the one matching MAIN_MENU.SELECT_BASE (1 to 8) is activated,
    /// either in Awake or when the timed-delivery offer is answered.
    /// </summary>
    public GameObject BASE1_TRIGGER;
    public GameObject BASE2_TRIGGER;
    public GameObject BASE3_TRIGGER;
    public GameObject BASE4_TRIGGER;
    public GameObject BASE5_TRIGGER;
    public GameObject BASE6_TRIGGER;
    public GameObject BASE7_TRIGGER;
    public GameObject BASE8_TRIGGER;

    /// <summary>
    /// Cargo objects indexed by MAIN_MENU.SELECT_CARGO (1 to 25). Awake activates the matching one
    /// and never deactivates the others.
    /// </summary>
    public GameObject CARGO1;
    public GameObject CARGO2;
    public GameObject CARGO3;
    public GameObject CARGO4;
    public GameObject CARGO5;
    public GameObject CARGO6;
    public GameObject CARGO7;
    public GameObject CARGO8;
    public GameObject CARGO9;

    public GameObject CARGO10;
    public GameObject CARGO11;
    public GameObject CARGO12;
    public GameObject CARGO13;
    public GameObject CARGO14;
    public GameObject CARGO15;
    public GameObject CARGO16;
    public GameObject CARGO17;
    public GameObject CARGO18;

    public GameObject CARGO19;
    public GameObject CARGO20;
    public GameObject CARGO21;
    public GameObject CARGO22;
    public GameObject CARGO23;
    public GameObject CARGO24;
    public GameObject CARGO25;




    public GameObject FINISH_IMG;
    public GameObject FINISH_BUTTOn;

    public GameObject CARGO_LOST_IMG;
    public GameObject CARGO_LOST_BUTTOn;

    public GameObject FUEL_OUT_IMG;
    public GameObject FUEL_OUT_BUTTOn;

    /// <summary>
    /// Timed-delivery offer window, its two answer buttons, and the countdown display that is shown
    /// once the offer is accepted.
    /// </summary>
    public GameObject NEED_FASTER_IMG,NEED_FASTER_AGREE,NEED_FASTER_NO,NEED_FASTER_CLOCK;

    public GameObject NF_FALIED_IMG;
    public GameObject NF_OK;

    /// <summary>
    /// 1 while the GUI object is active and 0 otherwise. It is refreshed at the start of every
    /// LateUpdate and is static, so it can be read without a GAME reference.
    /// </summary>
    public static int GUIA;

    public GameObject DESTANATION_3D_TEXT;
    public GameObject REWARD_3D_TEXT;

    /// <summary>
    /// Selects what the confirm window does on OK: 1 leaves through the loading screen to scene 0,
    /// and 2 calls Application.Quit.
    /// </summary>
    int QUIT_MODE;


    public GameObject TRUCK1;
    public GameObject TRUCK2;
    public GameObject TRUCK3;
    public GameObject TRUCK4;
    


    //STATIC
    public static int REWARD_TEXT;

  

    /// <summary>
    /// Its treeDistance is set only by the DAY and NIGHT branches of Awake.
    /// </summary>
    public Terrain TERRAIN;

    public Material DAY;
    public Material DAY2;
    public Material RAIN;
    public Material NIGHT;
    public Material FOG;

    public GameObject DAY_FOG;
    public GameObject NIGHT_FOG;
    public GameObject RAIN_FOG;

    public GameObject DAY_LIGHT;
    public GameObject NIGHT_LIGHT;
    public GameObject FOG_LIGHT;
    public GameObject RAIN_LIGHT;

    public GameObject NIGHT_AMBIENT;
    public GameObject DAY_AMBIENT;

    public GameObject RAIN_FX;


    /// <summary>
    /// Set to 1 in Awake while the offer is pending and kept at 1 if it is accepted; it is 0 when
    /// declined or never offered. It decides whether the finish pays FASTER_CARGO and which failure
    /// window opens.
    /// </summary>
    public static int FASTER_MODE;
    /// <summary>
    /// 0 while the cargo is held. LateUpdate reads 1 as a loss and moves it to 2; a timeout or a
    /// confirmed return to the menu also sets 2. Any non-zero value blocks the pause button and the
    /// timeScale reset block.
    /// </summary>
    public static int CARGO_LOST;
    /// <summary>
    /// LateUpdate sets this to 2 when fuel runs out, which blocks the timeScale reset; the refuel
    /// button sets it back to 0.
    /// </summary>
    public static int FUEL_IS_OUT;

    /// <summary>
    /// Image effects: PC is on for pause and failure, PC2 for failure, PC3 during slow motion, and
    /// PC4 follows the bloom setting.
    /// </summary>
    public ColorCorrectionCurves PC;
    public MotionBlur PC2;
    public Vignetting PC3;
    public BloomAndLensFlares PC4;

   
    void Awake()
    {
        // 1.5 is the normal running speed here. Every resume path in LateUpdate restores this same
        // value, so changing it means changing all of them.
        Time.timeScale = 1.5f;

        // Values other than 0, 1 or 2 leave the current quality level unchanged; the same holds
        // for each setting block below.
        if (CONFIG_EXIT.TEXTURE_QUALITY_ == 0)
        {
            QualitySettings.currentLevel = QualityLevel.Fastest; 
        }
        if (CONFIG_EXIT.TEXTURE_QUALITY_ == 1)
        {
            QualitySettings.currentLevel = QualityLevel.Fast;
        }
        if (CONFIG_EXIT.TEXTURE_QUALITY_ == 2)
        {
            QualitySettings.currentLevel = QualityLevel.Simple;
        }

        //ТЕРРЕЙИН НАСТРОКИ
        if (CONFIG_EXIT.TERRAIN_QUALITY_ == 0)
        {
            // A larger heightmapPixelError renders the terrain with less detail, and treeDistance
            // 0 hides trees at the lowest setting.
            TERR.GetComponent<Terrain>().heightmapPixelError = 200;
            TERR.GetComponent<Terrain>().treeDistance = 0;
        }
        if (CONFIG_EXIT.TERRAIN_QUALITY_ == 1)
        {
            TERR.GetComponent<Terrain>().heightmapPixelError = 150;
            TERR.GetComponent<Terrain>().treeDistance = 250;
        }
        if (CONFIG_EXIT.TERRAIN_QUALITY_ == 2)
        {
            TERR.GetComponent<Terrain>().heightmapPixelError = 100;
            TERR.GetComponent<Terrain>().treeDistance = 350;
        }

        //ДАЛЬНОСТЬ ОБЗОРА НАСТРОКИ
        if (CONFIG_EXIT.VIEW_QUALITY_ == 0)
        {
            // All three view levels use a far clip plane of 600; only lodBias differs (0.4, 0.6,
            // 0.8).
            QualitySettings.lodBias = 0.4f;
            Camera.main.farClipPlane = 600;
        }
        if (CONFIG_EXIT.VIEW_QUALITY_ == 1)
        {
            QualitySettings.lodBias = 0.6f;
            Camera.main.farClipPlane = 600;
        }
        if (CONFIG_EXIT.VIEW_QUALITY_ == 2)
        {
            QualitySettings.lodBias = 0.8f;
            Camera.main.farClipPlane = 600;
        }

        //ТЕНИ
        if (CONFIG_EXIT.SHADOWS_ == 1)
        {
            // Only SHADOWS_ values 0 and 1 change DAY_LIGHT; any other value keeps its scene
            // shadow setting.
            DAY_LIGHT.GetComponent<Light>().shadows = LightShadows.Hard;
        }
        if (CONFIG_EXIT.SHADOWS_ == 0)
        {
            DAY_LIGHT.GetComponent<Light>().shadows = LightShadows.None;
        }

        // Any BLOOM_ value other than 1 turns PC4 off.
        if (CONFIG_EXIT.BLOOM_ == 1)
        {
            PC4.enabled = true;
        }
        else
        {
            PC4.enabled = false;
        }

        // Static fields keep their values across scene loads, so each run clears the delivery
        // state here. LateUpdate reacts to FINISH_CARGO 1 and moves it to 2.
        CHECK_FINISH.FINISH_CARGO = 0;
        CARGO_LOST = 0;
        
        



         // In the editor the scene can run without the menu: these overrides pick car 2, cargo 1,
         // base 1 and fuel 100.
         if (Application.isEditor)
        {
            MAIN_MENU.CURRENT_CAR = 2;

            MAIN_MENU.SELECT_CARGO = 1;

            MAIN_MENU.PLAYER_FUEL = 100;

            MAIN_MENU.SELECT_BASE = 1;
            
        }

        BUSY = 0;

        // Random.Range with int arguments excludes the upper bound, so this yields 0, 1 or 2. The
        // offer therefore appears in one run out of three on average.
        NEED_FASTER_RND = Random.Range(0, 3);
        GUI.SetActive(true);
        MOBILE_GUi.SetActive(true);

        if (NEED_FASTER_RND == 1)
        {
            // While the offer is up, the driving GUI is hidden and BUSY=1 keeps the pause button
            // from opening. The destination is chosen only after the player answers, so
            // CURRENT_BASE stays unset until then.
            GUI.SetActive(false);
            MOBILE_GUi.SetActive(false);
             BUSY = 1;
             AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
            FASTER_MODE = 1;

            // The bonus is 20% of the base reward in integer math. Multiplying first keeps small
            // values: 1250 gives 25000/100 = 250 and 99 gives 1980/100 = 19, whereas 99/100*20
            // would give 0.
            FASTER_CARGO = REWARG_CARGO*20/100;
            NEED_FASTER_IMG.SetActive(true);
        }
        else
        {
            BUSY = 0;
            FASTER_MODE = 0;
            FASTER_CARGO = 0;
        }

        FALIED_GAME = 0;
        
        // Starts at 100 every run. LateUpdate treats the value 1 as the timer running out; nothing
        // in this class counts it down.
        CLOCK_TIME = 100; // ТАЙМЕР СКОРОЙ ДОСТАВКИ
        // 0 means no failure window is pending.
        failed_delay = 0;

        CARGO_LOST = 0;

       //ВКЛЮЧИТЬ НУЖНЫЙ ТРАК
        PC.enabled = false; //черно белые выключить в начале!!!
        PC2.enabled = false; //выключить блюр!!!
        PC3.enabled = false;
        // All trucks are switched off first, so only the one matching CURRENT_CAR (1 to 4) ends up
        // active. With any other value no truck is active and the camera keeps its existing
        // target.
        TRUCK1.SetActive(false);
        TRUCK2.SetActive(false);
        TRUCK3.SetActive(false);
        TRUCK4.SetActive(false);

        // The amount handed to MAIN_MENU.F_NEUSTOYKA on cargo loss or on quitting to the menu. It
        // uses the same 20% rule, so 1250 gives 250.
        NEUSTOYKA = REWARG_CARGO*20/100;

        if (MAIN_MENU.CURRENT_CAR == 1)
        {
            TRUCK1.SetActive(true);
            cameraScript.target = TRUCK1_;
        }
        if (MAIN_MENU.CURRENT_CAR == 2)
        {
            TRUCK2.SetActive(true);
            cameraScript.target = TRUCK2_;
        }

        if (MAIN_MENU.CURRENT_CAR == 3)
        {
            TRUCK3.SetActive(true);
            cameraScript.target = TRUCK3_;
        }
        if (MAIN_MENU.CURRENT_CAR == 4)
        {
            TRUCK4.SetActive(true);
            cameraScript.target = TRUCK4_;
        }

        
       




        // PLAYER_TIME is compared as exact, case-sensitive strings. A value matching none of DAY,
        // NIGHT, SNOW or FOG keeps the scene's own lighting, and only DAY keeps ANIMALS.
        if (MAIN_MENU.PLAYER_TIME == "DAY")
        {
            ANIMALS.SetActive(true);
            RAIN_FX.SetActive(false);

            // Random.Range(0, 2) returns 0 or 1, giving each day skybox an even chance.
            if (Random.Range(0, 2) == 1)
            { RenderSettings.skybox = DAY; }
            else
            { RenderSettings.skybox = DAY2; }
            
            RenderSettings.ambientLight = new Color32(128, 95, 70, 255);
            RenderSettings.fogDensity = 0.0f;
            RenderSettings.fog = false;

            DAY_AMBIENT.SetActive(true);
            NIGHT_AMBIENT.SetActive(false);

            DAY_FOG.SetActive(true);
            NIGHT_FOG.SetActive(false);
            RAIN_FOG.SetActive(false);

            TERRAIN.treeDistance = 150;
            DAY_LIGHT.SetActive(true);
            NIGHT_LIGHT.SetActive(false);
            FOG_LIGHT.SetActive(false);
            RAIN_LIGHT.SetActive(false);
        }
        else { Destroy(ANIMALS); } //стоит в начале тру

        // Night uses black fog of density 0.01 and sets TERRAIN.treeDistance to 0.
        if (MAIN_MENU.PLAYER_TIME == "NIGHT")
        {
            RAIN_FX.SetActive(false);
            RenderSettings.skybox = NIGHT;

            RenderSettings.ambientLight = new Color32(59, 88, 111, 255);
          
            RenderSettings.fogColor = new Color32(0, 0, 0, 255);
            RenderSettings.fogDensity = 0.01f;
            RenderSettings.fog = true;

            DAY_AMBIENT.SetActive(false);
            NIGHT_AMBIENT.SetActive(true);

            DAY_FOG.SetActive(false);
            NIGHT_FOG.SetActive(true);
            RAIN_FOG.SetActive(false);

            TERRAIN.treeDistance = 0;
            DAY_LIGHT.SetActive(false);
            NIGHT_LIGHT.SetActive(true);
            FOG_LIGHT.SetActive(false);
            RAIN_LIGHT.SetActive(false);
        }

        // SNOW and FOG share the RAIN skybox, fog colour, ambient colour and RAIN_LIGHT. SNOW adds
        // RAIN_FX, and FOG doubles the density to 0.02. Neither changes TERRAIN.treeDistance.
        if (MAIN_MENU.PLAYER_TIME == "SNOW")
        {
            RAIN_FX.SetActive(true);
            RenderSettings.skybox = RAIN;
            RenderSettings.fogColor = new Color32(86, 98, 107, 255);
            RenderSettings.fogDensity = 0.01f;
            RenderSettings.ambientLight = new Color32(47, 59, 79, 183); 
            RenderSettings.fog = true;
            
            DAY_AMBIENT.SetActive(false);
            NIGHT_AMBIENT.SetActive(false);
            
            
            DAY_FOG.SetActive(false);
            NIGHT_FOG.SetActive(false);
            RAIN_FOG.SetActive(true);
      

            DAY_LIGHT.SetActive(false);
            NIGHT_LIGHT.SetActive(false);
            FOG_LIGHT.SetActive(false);
            RAIN_LIGHT.SetActive(true);
        }


        if (MAIN_MENU.PLAYER_TIME == "FOG")
        {
            RAIN_FX.SetActive(false);
            RenderSettings.skybox = RAIN;
            RenderSettings.fogColor = new Color32(86, 98, 107, 255);
            RenderSettings.fogDensity = 0.02f;
            RenderSettings.ambientLight = new Color32(47, 59, 79, 183);
            RenderSettings.fog = true;

            DAY_AMBIENT.SetActive(false);
            NIGHT_AMBIENT.SetActive(false);


            DAY_FOG.SetActive(false);
            NIGHT_FOG.SetActive(false);
            RAIN_FOG.SetActive(true);

            DAY_LIGHT.SetActive(false);
            NIGHT_LIGHT.SetActive(false);
            FOG_LIGHT.SetActive(false);
            RAIN_LIGHT.SetActive(true);
        }

        



        //ВКЛЮЧИТЬ НУЖНЫЙ ТРИГГЕР И ТЕКСТ ДЕСТАНЦИИ
        DESTANATION_3D_TEXT.GetComponent<TextMesh>().text = "DESTINATION: BASE " + MAIN_MENU.SELECT_BASE;
        // REWARD_TEXT is only read here. If the offer is accepted, LateUpdate rewrites this text
        // with REWARG_CARGO + FASTER_CARGO.
        REWARD_3D_TEXT.GetComponent<TextMesh>().text =  "REWARD: "+REWARD_TEXT + " RUB";

        //КАРГО ВЫБОР
        if (MAIN_MENU.SELECT_CARGO == 1) { MAIN_MENU.F_CARGO_NAME = "CRATE"; CARGO1.SetActive(true); }
        // As with the line above, each SELECT_CARGO value stores a display name in
        // MAIN_MENU.F_CARGO_NAME and activates one cargo object; values outside 1 to 25 set
        // neither.
        if (MAIN_MENU.SELECT_CARGO == 2) { MAIN_MENU.F_CARGO_NAME = "CONTAINER"; CARGO2.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 3) { MAIN_MENU.F_CARGO_NAME = "ROCKS"; CARGO3.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 4) { MAIN_MENU.F_CARGO_NAME = "PAPER BOX"; CARGO4.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 5) { MAIN_MENU.F_CARGO_NAME = "CAR TIRES"; CARGO5.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 6) { MAIN_MENU.F_CARGO_NAME = "FENCES"; CARGO6.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 7) { MAIN_MENU.F_CARGO_NAME = "Traffic BArrels"; CARGO7.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 8) { MAIN_MENU.F_CARGO_NAME = "LOGS"; CARGO8.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 9) { MAIN_MENU.F_CARGO_NAME = "COW"; CARGO9.SetActive(true); }

        if (MAIN_MENU.SELECT_CARGO == 10) { MAIN_MENU.F_CARGO_NAME = "Road Block"; CARGO10.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 11) { MAIN_MENU.F_CARGO_NAME = "boards"; CARGO11.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 12) { MAIN_MENU.F_CARGO_NAME = "wire holder"; CARGO12.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 13) { MAIN_MENU.F_CARGO_NAME = "Dumpster"; CARGO13.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 14) { MAIN_MENU.F_CARGO_NAME = "OIL BARREL"; CARGO14.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 15) { MAIN_MENU.F_CARGO_NAME = "sofa"; CARGO15.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 16) { MAIN_MENU.F_CARGO_NAME = "CHAIRS"; CARGO16.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 17) { MAIN_MENU.F_CARGO_NAME = "BENZIN canister"; CARGO17.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 18) { MAIN_MENU.F_CARGO_NAME = "OLD TV"; CARGO18.SetActive(true); }

        if (MAIN_MENU.SELECT_CARGO == 19) { MAIN_MENU.F_CARGO_NAME = "DANGER BARRELS"; CARGO19.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 20) { MAIN_MENU.F_CARGO_NAME = "RC BAGGY"; CARGO20.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 21) { MAIN_MENU.F_CARGO_NAME = "boxes with equipment"; CARGO21.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 22) { MAIN_MENU.F_CARGO_NAME = "air conditioners"; CARGO22.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 23) { MAIN_MENU.F_CARGO_NAME = "ROAD BLOCKS"; CARGO23.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 24) { MAIN_MENU.F_CARGO_NAME = "industrial equipment"; CARGO24.SetActive(true); }
        if (MAIN_MENU.SELECT_CARGO == 25) { MAIN_MENU.F_CARGO_NAME = "concrete Pipe"; CARGO25.SetActive(true); }



        // With no offer, the destination is set at once. With the offer shown, it is set only when
        // AGREE or NO is clicked, which is why the compass in LateUpdate waits for NEED_FASTER_IMG
        // to close.
        if (NEED_FASTER_RND != 1)
        {
           
            if (MAIN_MENU.SELECT_BASE == 1)
            {
                CURRENT_BASE = BASE1_TRIGGER.transform;
                BASE1_TRIGGER.SetActive(true);
            }
            if (MAIN_MENU.SELECT_BASE == 2)
            {
                CURRENT_BASE = BASE2_TRIGGER.transform;
                BASE2_TRIGGER.SetActive(true);
            }
            if (MAIN_MENU.SELECT_BASE == 3)
            {
                CURRENT_BASE = BASE3_TRIGGER.transform;
                BASE3_TRIGGER.SetActive(true);
            }
            if (MAIN_MENU.SELECT_BASE == 4)
            {
                CURRENT_BASE = BASE4_TRIGGER.transform;
                BASE4_TRIGGER.SetActive(true);
            }
            if (MAIN_MENU.SELECT_BASE == 5)
            {
                CURRENT_BASE = BASE5_TRIGGER.transform;
                BASE5_TRIGGER.SetActive(true);
            }
            if (MAIN_MENU.SELECT_BASE == 6)
            {
                CURRENT_BASE = BASE6_TRIGGER.transform;
                BASE6_TRIGGER.SetActive(true);
            }
            if (MAIN_MENU.SELECT_BASE == 7)
            {
                CURRENT_BASE = BASE7_TRIGGER.transform;
                BASE7_TRIGGER.SetActive(true);
            }
            if (MAIN_MENU.SELECT_BASE == 8)
            {
                CURRENT_BASE = BASE8_TRIGGER.transform;
                BASE8_TRIGGER.SetActive(true);
            }
        }
        
    }


    
    /// <summary>
    /// Base payment for this delivery; this class reads it but never assigns it.
    /// </summary>
    public static int REWARG_CARGO;
    public static int CLOCK_TIME;
    /// <summary>
    /// Timed-delivery bonus; it is paid only if FASTER_MODE is still 1 at the finish.
    /// </summary>
    public static int FASTER_CARGO;
    public static int NEUSTOYKA;
    /// <summary>
    /// 1 while the offer or a pause or finish window is up; the pause button opens only at 0.
    /// </summary>
    public static int BUSY;
    public static int FALIED_GAME;
    /// <summary>
    /// Scaled seconds left before a failure window opens; 0 means none is pending.
    /// </summary>
    float failed_delay;
    int NEED_FASTER_RND;
    /// <summary>
    /// Scaled seconds of slow motion left; a SLOW_MO request starts it at 1.
    /// </summary>
    float slow_mo_time;
    /// <summary>
    /// Set to 1 outside this class. LateUpdate consumes it, plays ECHO and starts slow_mo_time.
    /// </summary>
    public static int SLOW_MO;

    /// <summary>
    /// The transform the compass object points at; it stays unassigned until a base in 1 to 8 is
    /// chosen.
    /// </summary>
    Transform CURRENT_BASE;
    /// <summary>
    /// Result of the click raycast; it is used only within the LateUpdate that fills it.
    /// </summary>
    RaycastHit hit;

    
    /// <summary>
    /// Runs after every Update in the frame, so flags set during Update are seen the same frame.
    /// The blocks run in a fixed order (finish, loading, slow motion, SLOW_MO request, failure
    /// delay, timeout, cargo loss, fuel, clicks), and several rely on that order.
    /// </summary>
    void LateUpdate()
    {
     
        
           if (GUI.activeInHierarchy == true)
        { GUIA = 1; }
        else
         { GUIA = 0; }
       

        if (NEED_FASTER_IMG.activeInHierarchy == false)
        {
            // A Slerp factor of 1.0 returns the target rotation outright, so the arrow snaps to
            // face CURRENT_BASE every frame instead of turning gradually.
            STRELKA.transform.rotation = Quaternion.Slerp(STRELKA.transform.rotation, Quaternion.LookRotation(CURRENT_BASE.transform.position - STRELKA.transform.position), 1.0f); // Стрелка компаса
        }

        // Checked once every 30 frames, and the GUI sound keeps its last state between checks. A
        // CarControllerV2.Speed above 10 turns it on.
        if(Time.frameCount % 30 == 0)
       {
           if (CarControllerV2.Speed > 10)
           {
               GUI.GetComponent<AudioSource>().enabled = true;
           }
           else
           {
               GUI.GetComponent<AudioSource>().enabled = false;
           }
       }

        //ДОСТАВИЛИ
        if (CHECK_FINISH.FINISH_CARGO == 1)
        {
            // Moving to 2 at once makes this block run only on the frame the value becomes 1. The
            // value 2 also hides the clock below and keeps the pause button closed.
            CHECK_FINISH.FINISH_CARGO = 2;
           AudioSource.PlayClipAtPoint(FINISH_SOUND, Camera.main.transform.position);

            WAYPOINT.SetActive(false);
            GUI.SetActive(false);
            MOBILE_GUi.SetActive(false);

            BUSY = 1;
            FINISH_IMG.SetActive(true);

            
            // Results go to MAIN_MENU for the next scene. In a timed run the bonus is passed
            // separately, e.g. 1250 and 250.
            MAIN_MENU.F_REWARD_CARGO = REWARG_CARGO;

            if (FASTER_MODE == 1)
            {
                MAIN_MENU.F_REWARD_FASTER_CARGO = FASTER_CARGO;
            }
           
            MAIN_MENU.MESSAGES_PRIORITET_1 = 1;
           
        }

        //ЗАГРУЗКА
        if (LOADING_SCREEN.activeInHierarchy == true)
        {
            // This runs on the LateUpdate after a button activates LOADING_SCREEN, because click
            // handling comes later in this method. Fuel is saved under FUEL before scene 0 loads.
            PlayerPrefs.SetInt("FUEL", MAIN_MENU.PLAYER_FUEL);
            Application.LoadLevel(0);
        }



        //SLOW_MO
        if (CARGO_LOST == 0 & FUEL_IS_OUT == 0 & PAUSE_WIN.activeInHierarchy == false & PAUSE_QUIT_WIN.activeInHierarchy == false)
        {
            
            // This block is reached only with no cargo loss, no fuel-out and no pause window open.
            // Outside slow motion it forces timeScale back to 1.5 every frame, so the failure and
            // pause paths stay slowed or frozen only because of that guard.
            if (slow_mo_time > 0)
            {
                
                PC3.enabled = true;
                Time.timeScale = 0.7f;
                // Time.deltaTime is scaled by timeScale, so at 0.7 the countdown from 1 to below
                // 0.1 takes 0.9 game seconds, about 1.29 real seconds.
                slow_mo_time -= Time.deltaTime;
                
                if (slow_mo_time < 0.1)
                {
                    PC3.enabled = false;
                    slow_mo_time = 0;
                    Time.timeScale = 1.5f;
                    
                }
                
            }
            else
            {
                PC3.enabled = false;
            
                    if (PAUSE_WIN.activeInHierarchy == false)
                    {
                        Time.timeScale = 1.5f;
                    }
                
            
            }
            
        }

        // Handled after the slow-motion block, so a request seen this frame starts slowing time on
        // the next LateUpdate.
        if (SLOW_MO == 1)
        {           
            AudioSource.PlayClipAtPoint(ECHO, Camera.main.transform.position);
            slow_mo_time = 1;
            SLOW_MO = 0; 
        }

        // УБИРАЕМ ТАЙМЕР ДОСТАВКИ ЕСЛИ ДОСТАВЛЕНО УСПЕШНО
        if(FASTER_MODE == 1 && CHECK_FINISH.FINISH_CARGO == 2)
        {
            NEED_FASTER_CLOCK.SetActive(false);
        }


        //СООБЩЕНИЕ в проиграли
        if (failed_delay > 0)
        {
            // At timeScale 0.1, the 0.5 delay drops below 0.2 after 0.3 game seconds, about 3 real
            // seconds, so the slowed failure plays out before a window opens.
            failed_delay -= Time.deltaTime;
            if (failed_delay < 0.2)
            {
                failed_delay = 0;
                // Window choice: a timed run with time left, or an untimed run, shows
                // CARGO_LOST_IMG. A timed run with CLOCK_TIME 0, as set by the timeout block,
                // shows NF_FALIED_IMG.
                if (FASTER_MODE == 1 & CLOCK_TIME > 0)
                {
                    FALIED_GAME = 1;
                   CARGO_LOST_IMG.SetActive(true);
                }
                else if (FASTER_MODE == 0)
                {
                    CARGO_LOST_IMG.SetActive(true);
                }
                if (FASTER_MODE == 1 & CLOCK_TIME == 0)
                {
                    FALIED_GAME = 1;
                    NF_FALIED_IMG.SetActive(true);
                }
            }
        }

        //SPEED DELIVERY
        if (CLOCK_TIME < 2 & CLOCK_TIME > 0)
        {
            // CLOCK_TIME is an int, so the condition above matches only the value 1, and setting
            // it to 0 keeps this block from repeating. CARGO_LOST goes straight to 2, so the
            // cargo-loss block below, which hands over NEUSTOYKA, does not run for a timeout.
            WAYPOINT.SetActive(false);
            GUI.SetActive(false);
            MOBILE_GUi.SetActive(false);
            failed_delay = 0.5f;
            PC.enabled = true;
            PC2.enabled = true;
            AudioSource.PlayClipAtPoint(FALIED_SND, Camera.main.transform.position);
            CARGO_LOST = 2;
            Time.timeScale = 0.1f;
            CLOCK_TIME = 0;
        }

        //если потеряли груз, вылетела сигнализация
        if (CARGO_LOST == 1)
        {
            // CARGO_LOST 1 is written outside this class. Moving it to 2 makes this block run once
            // and holds the 0.1 timeScale, since the reset block above requires 0.
            WAYPOINT.SetActive(false);
            GUI.SetActive(false);
            MOBILE_GUi.SetActive(false);
            failed_delay = 0.5f;
            PC.enabled = true;
            PC2.enabled = true;
            AudioSource.PlayClipAtPoint(FALIED_SND, Camera.main.transform.position);
            CARGO_LOST = 2;
            Time.timeScale = 0.1f;
            MAIN_MENU.F_NEUSTOYKA = NEUSTOYKA;
            MAIN_MENU.MESSAGES_PRIORITET_1 = 1;
        }

        //ЕСЛИ КОНЧИЛОСЬ ТОПЛИВО
        if (MAIN_MENU.PLAYER_FUEL < 1 & FUEL_IS_OUT == 0)
        {
            // Setting FUEL_IS_OUT to 2 makes this block run once and keeps the reset block from
            // undoing the 0.2 slowdown until the refuel button clears it.
            GUI.SetActive(false);
            MOBILE_GUi.SetActive(false);
            

            Time.timeScale = 0.2f;
            AudioSource.PlayClipAtPoint(FUEL_OUT_SND, Camera.main.transform.position);
            WAYPOINT.SetActive(false);
            FUEL_IS_OUT = 2;
            FUEL_OUT_IMG.SetActive(true);
        }

       
        // Every left-button release plays CLICK, then a raycast from the main camera finds the 3D
        // button under the pointer. Handlers that return end LateUpdate for this frame; the rest
        // are compared in turn against the same hit object.
        if (Input.GetMouseButtonUp(0))
        {
            AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit))
            {
                //Кнопка Пауза на время
                if (hit.collider.gameObject == PAUSE_BUTTOn & BUSY == 0 & CHECK_FINISH.FINISH_CARGO == 0 & CARGO_LOST == 0)
                {
                    // timeScale 0 freezes every deltaTime-driven timer, and the reset block leaves
                    // it at 0 because PAUSE_WIN is active. BUSY=1 stops the pause button from
                    // reopening.
                    BUSY = 1;
                    PC.enabled = true;
                    STRELKA.SetActive(false);
                    Time.timeScale = 0;
                    PAUSE_WIN.SetActive(true);
                    WAYPOINT.SetActive(false);
                    GUI.SetActive(false);
                    MOBILE_GUi.SetActive(false);
                    return;
                }

                if (hit.collider.gameObject == PAUSE_RESUME)
                {
                    BUSY = 0;
                    PC.enabled = false;
                    Time.timeScale = 1.5f;
                    STRELKA.SetActive(true);
                    PAUSE_WIN.SetActive(false);
                    WAYPOINT.SetActive(true);
                    GUI.SetActive(true);
                    MOBILE_GUi.SetActive(true);
                    return;
                }

                //Пауза в главное меню
                if (hit.collider.gameObject == PAUSE_MENU)
                {
                    // Both exit buttons only open the confirm window, and the chosen action waits
                    // for PAUSE_QUIT_OK. timeScale stays 0 meanwhile because the reset block also
                    // checks PAUSE_QUIT_WIN.
                    QUIT_MODE = 1;
                    PAUSE_WIN.SetActive(false);
                    PAUSE_QUIT_WIN.SetActive(true);
                    return;
                }

                //Пауза в десктоп
                if (hit.collider.gameObject == PAUSE_QUIT)
                {
                    QUIT_MODE = 2;
                    PAUSE_QUIT_WIN.SetActive(true);
                    PAUSE_WIN.SetActive(false);
                    return;
                }

                //ок на кнопках выхода
                if (hit.collider.gameObject == PAUSE_QUIT_OK)
                {
                    PAUSE_QUIT_WIN.SetActive(false);
                    PAUSE_WIN.SetActive(false);
                    // A return to the menu is recorded like a lost cargo: CARGO_LOST becomes 2 and
                    // NEUSTOYKA goes to MAIN_MENU. timeScale is restored before the loading screen
                    // triggers scene 0 on the next LateUpdate.
                    if (QUIT_MODE == 1)
                    {
                        CARGO_LOST = 2;
                        MAIN_MENU.F_NEUSTOYKA = NEUSTOYKA;
                        MAIN_MENU.MESSAGES_PRIORITET_1 = 1;
                        Time.timeScale = 1.5f;
                        LOADING_SCREEN.SetActive(true);
                    }
                    if (QUIT_MODE == 2)
                    {
                        Application.Quit();
                    }
                    return;
                }

                //выключить закрыть окошко выхода
                if (hit.collider.gameObject == PAUSE_QUIT_CANCEL)
                {
                    PAUSE_QUIT_WIN.SetActive(false);
                    PAUSE_WIN.SetActive(true);
                    return;
                }
                
                
                
                
                //КОНЧИЛОСЬ ТОПЛИВО
                if (hit.collider.gameObject == FUEL_OUT_BUTTOn)
                {
                    GUI.SetActive(true);
                    MOBILE_GUi.SetActive(true);
                    Time.timeScale = 1.5f;

                    // Refuelling costs 500 and sets fuel to 20; for example, money of 1200 becomes
                    // 700 and is saved at once under MONEY. FUEL_IS_OUT 0 re-arms the fuel-out
                    // check.
                    MAIN_MENU.PLAYER_MONEY -= 500;
                    PlayerPrefs.SetInt("MONEY", MAIN_MENU.PLAYER_MONEY);

                    MAIN_MENU.PLAYER_FUEL = 20;
                    
                    FUEL_OUT_IMG.SetActive(false);
                    WAYPOINT.SetActive(true);
                    FUEL_IS_OUT = 0;
                }



                //ПОТЕРЯЛИ ГРУЗ
                if (hit.collider.gameObject == CARGO_LOST_BUTTOn)
                {
                    // Both failure buttons leave through LOADING_SCREEN, which loads scene 0 on
                    // the next LateUpdate.
                    Time.timeScale = 1.5f;
                    LOADING_SCREEN.SetActive(true);

                    failed_delay = 0;
                    CARGO_LOST_IMG.SetActive(false);
                    GUI.SetActive(false);
                    MOBILE_GUi.SetActive(false);
                    WAYPOINT.SetActive(false);
                }

                //НЕ УСПЕЛИ ЗА ВРЕМЯ
                if (hit.collider.gameObject == NF_OK)
                {
                    Time.timeScale = 1.5f;
                    LOADING_SCREEN.SetActive(true);

                    failed_delay = 0;
                    NF_FALIED_IMG.SetActive(false);
                    GUI.SetActive(false);
                    MOBILE_GUi.SetActive(false);
                    WAYPOINT.SetActive(false);
                }

                //СОГЛАСИЕ НА ДОП ЗАДАНИЕ
                if (hit.collider.gameObject == NEED_FASTER_AGREE)
                {
                    // Accepting repeats the base choice that Awake skipped while the offer was
                    // open, then shows the combined reward, e.g. 1250 + 250 = 1500.
                    if (MAIN_MENU.SELECT_BASE == 1)
                    {
                        CURRENT_BASE = BASE1_TRIGGER.transform;
                        BASE1_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 2)
                    {
                        CURRENT_BASE = BASE2_TRIGGER.transform;
                        BASE2_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 3)
                    {
                        CURRENT_BASE = BASE3_TRIGGER.transform;
                        BASE3_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 4)
                    {
                        CURRENT_BASE = BASE4_TRIGGER.transform;
                        BASE4_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 5)
                    {
                        CURRENT_BASE = BASE5_TRIGGER.transform;
                        BASE5_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 6)
                    {
                        CURRENT_BASE = BASE6_TRIGGER.transform;
                        BASE6_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 7)
                    {
                        CURRENT_BASE = BASE7_TRIGGER.transform;
                        BASE7_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 8)
                    {
                        CURRENT_BASE = BASE8_TRIGGER.transform;
                        BASE8_TRIGGER.SetActive(true);
                    }


                    REWARD_3D_TEXT.GetComponent<TextMesh>().text =  "REWARD: "+ (REWARG_CARGO + FASTER_CARGO) + " RUB";

                    GUI.SetActive(true);
                    MOBILE_GUi.SetActive(true);
                    NEED_FASTER_IMG.SetActive(false);

                    NEED_FASTER_CLOCK.SetActive(true);

                    // FASTER_MODE stays 1, so the finish pays FASTER_CARGO and failures use the
                    // timed windows. BUSY 0 lets the pause button work again.
                    FASTER_MODE = 1;
                    BUSY = 0;
                }

                //ОТКАЗ ОТ ДОП ЗАДАНИЯ
                if (hit.collider.gameObject == NEED_FASTER_NO)
                {
                    // Declining sets the same destination but with FASTER_MODE 0, so FASTER_CARGO
                    // is computed but not paid, and the reward text keeps REWARD_TEXT.
                    if (MAIN_MENU.SELECT_BASE == 1)
                    {
                        CURRENT_BASE = BASE1_TRIGGER.transform;
                        BASE1_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 2)
                    {
                        CURRENT_BASE = BASE2_TRIGGER.transform;
                        BASE2_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 3)
                    {
                        CURRENT_BASE = BASE3_TRIGGER.transform;
                        BASE3_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 4)
                    {
                        CURRENT_BASE = BASE4_TRIGGER.transform;
                        BASE4_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 5)
                    {
                        CURRENT_BASE = BASE5_TRIGGER.transform;
                        BASE5_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 6)
                    {
                        CURRENT_BASE = BASE6_TRIGGER.transform;
                        BASE6_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 7)
                    {
                        CURRENT_BASE = BASE7_TRIGGER.transform;
                        BASE7_TRIGGER.SetActive(true);
                    }
                    if (MAIN_MENU.SELECT_BASE == 8)
                    {
                        CURRENT_BASE = BASE8_TRIGGER.transform;
                        BASE8_TRIGGER.SetActive(true);
                    }
                    GUI.SetActive(true);
                    MOBILE_GUi.SetActive(true);
                    NEED_FASTER_IMG.SetActive(false);

                    FASTER_MODE = 0;
                    BUSY = 0;
                }

                //КЛИК НА ОК -ДОСТАВЛЕНО
                if (hit.collider.gameObject == FINISH_BUTTOn)
                {
                    // BUSY returns to 0, but FINISH_CARGO is already 2, so the pause button stays
                    // closed until the scene loads.
                    FINISH_IMG.SetActive(false);
                    LOADING_SCREEN.SetActive(true);
                    BUSY = 0;
                }

            }
        }
        
    }
   
	
}
