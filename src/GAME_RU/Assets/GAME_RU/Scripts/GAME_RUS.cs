/*
 * Runs one delivery trip. On load it applies the graphics options from CONFIG_EXIT and picks the
 * truck, weather, cargo and destination chosen in MAIN_MENU. It may also roll an urgent-delivery
 * offer. Each LateUpdate then points the arrow, turns shared static flags (FINISH_CARGO,
 * CARGO_LOST, CLOCK_TIME, PLAYER_FUEL, SLOW_MO) into panels, sounds and time-scale changes, and
 * handles clicks on 3D buttons by raycast. Flags such as CARGO_LOST = 1 and FINISH_CARGO = 1 are
 * raised outside this class, since no code here sets them. Every return to the menu goes through
 * LOADING_SCREEN: activating it makes the next LateUpdate save fuel and load scene 0.
 */
using UnityEngine;
using MAIN_MENU_RUS = MAIN_MENU;
using static GAME;

public class GAME_RUS : MonoBehaviour {
	
	public AudioClip FINISH_SOUND;
	public AudioClip SMS;
	public AudioClip FUEL_OUT_SND;
	public AudioClip ECHO;
	public AudioClip FALIED_SND;
	public AudioClip CLICK;
	
	public SmoothFollow cameraScript;
	public Transform TRUCK1_;
	public Transform TRUCK2_;
	public Transform TRUCK3_;
	public Transform TRUCK4_;
	
	public GameObject PAUSE_WIN;
	public GameObject PAUSE_RESUME;
	public GameObject PAUSE_MENU;
	public GameObject PAUSE_QUIT;
	public GameObject PAUSE_QUIT_WIN;
	public GameObject PAUSE_QUIT_OK;
	public GameObject PAUSE_QUIT_CANCEL;
	public GameObject TERR;
	public GameObject STRELKA;
	public GameObject ANIMALS;
	public GameObject LOADING_SCREEN;
	public GameObject GUI;
	public GameObject MOBILE_GUi;
	public GameObject WAYPOINT;
	public GameObject PAUSE_BUTTOn;
	public GameObject BASE1_TRIGGER;
	public GameObject BASE2_TRIGGER;
	public GameObject BASE3_TRIGGER;
	public GameObject BASE4_TRIGGER;
	public GameObject BASE5_TRIGGER;
	public GameObject BASE6_TRIGGER;
	public GameObject BASE7_TRIGGER;
	public GameObject BASE8_TRIGGER;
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
	public GameObject NEED_FASTER_IMG;
	public GameObject NEED_FASTER_AGREE;
	public GameObject NEED_FASTER_NO;
	public GameObject NEED_FASTER_CLOCK;
	public GameObject NF_FALIED_IMG;
	public GameObject NF_OK;
	public GameObject DESTANATION_3D_TEXT;
	public GameObject REWARD_3D_TEXT;
	/// <summary>
	/// Remembers which pause button opened the shared confirm panel, so its OK button knows what to
	/// do: 1 returns to the menu with a penalty, 2 quits the application.
	/// </summary>
	int QUIT_MODE;
	public GameObject TRUCK1;
	public GameObject TRUCK2;
	public GameObject TRUCK3;
	public GameObject TRUCK4;
	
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
	/// Destination trigger the arrow points at. Awake sets it only when no urgent offer was rolled;
	/// otherwise it stays unassigned until the player answers the offer.
	/// </summary>
	private Transform CURRENT_BASE;
	
	/// <summary>
	/// PC (colour correction) and PC2 (motion blur) are switched on by failures, and PC alone by
	/// pause. PC3 (vignette) marks slow-mo, and PC4 (bloom) follows the BLOOM_ option.
	/// </summary>
	public ColorCorrectionCurves PC;
	public MotionBlur PC2;
	public Vignetting PC3;
	public BloomAndLensFlares PC4;
	RaycastHit hit; 
	
	/// <summary>
	/// Countdown set to 0.5 on a failure; once it drops under 0.2 the matching failure panel
	/// appears. It falls by scaled deltaTime, so at timeScale 0.1 the 0.3 gap lasts about 3 real
	/// seconds.
	/// </summary>
	private float failed_delay;
	
	/// <summary>
	/// Remaining slow-mo in scaled seconds. It is set to 1.0 when SLOW_MO is raised and ends below
	/// 0.1, so at timeScale 0.7 it lasts about 1.3 real seconds.
	/// </summary>
	private float slow_mo_time;
	/// <summary>
	/// Random.Range(0, 3) yields 0, 1 or 2, and only 1 triggers the urgent offer, so roughly one
	/// trip in three gets it.
	/// </summary>
	private int NEED_FASTER_RND;
	
	/// <summary>
	/// Awake resets the shared statics because static fields keep their values across scene loads.
	/// Without the reset, a finish, loss or timer left over from the previous trip would fire at
	/// once.
	/// </summary>
	void Awake(){
		//турбо для разгона
		Time.timeScale = 1.5f;
		
		//устанавливаем качество картинки
		if(CONFIG_EXIT.TEXTURE_QUALITY_ == 0){
			QualitySettings.currentLevel = QualityLevel.Fastest;
		}
		if(CONFIG_EXIT.TEXTURE_QUALITY_ == 1){
			QualitySettings.currentLevel = QualityLevel.Fast;
		}
		if(CONFIG_EXIT.TEXTURE_QUALITY_ == 2){
			QualitySettings.currentLevel = QualityLevel.Simple;
		}
		//Устанавливаем качество террэйна
		if(CONFIG_EXIT.TERRAIN_QUALITY_ == 0){
			// A higher heightmapPixelError gives coarser terrain, so level 0 (200) is the cheapest
			// and level 2 (150) the most detailed.
			TERR.GetComponent<Terrain>().heightmapPixelError = 200;
		}
		if(CONFIG_EXIT.TERRAIN_QUALITY_ == 1){
			TERR.GetComponent<Terrain>().heightmapPixelError = 170;
		}
		if(CONFIG_EXIT.TERRAIN_QUALITY_ == 2){
			TERR.GetComponent<Terrain>().heightmapPixelError = 150;
		}
		//Устанавливаем Дальность - детализацию объектов
		if(CONFIG_EXIT.VIEW_QUALITY_ == 0){
			// lodBias rises with VIEW_QUALITY_ (0.4, 0.6, 0.8), while farClipPlane is 600 at every
			// level, so only object detail changes.
			QualitySettings.lodBias = 0.4f;
			Camera.main.farClipPlane = 600;
		}	
		if(CONFIG_EXIT.VIEW_QUALITY_ == 1){
			QualitySettings.lodBias = 0.6f;
			Camera.main.farClipPlane = 600;
		}

		if(CONFIG_EXIT.VIEW_QUALITY_ == 2){
			QualitySettings.lodBias = 0.8f;
			Camera.main.farClipPlane = 600;
		}
		//Устанавливаем качество теней
		if(CONFIG_EXIT.SHADOWS_ == 1){
			DAY_LIGHT.GetComponent<Light>().shadows = LightShadows.Hard;
		}
		if(CONFIG_EXIT.SHADOWS_ == 0){
			DAY_LIGHT.GetComponent<Light>().shadows = LightShadows.None;
		} 
		
		//Включаем или отключаем блюм (настройки качества графики)
		if(CONFIG_EXIT.BLOOM_ == 1){
			PC4.enabled = true;
		}
		else{
			PC4.enabled = false;
		} 
		
		//Обнуляем финиш
		CHECK_FINISH.FINISH_CARGO = 0;
		CARGO_LOST = 0;
		
		//настройки для теста
		if (Application.isEditor){
			// In the editor these values replace the menu choices so the scene can be played
			// directly: truck 2, cargo 1, base 1, full fuel.
			MAIN_MENU_RUS.CURRENT_CAR = 2;
			MAIN_MENU_RUS.SELECT_CARGO = 1;
			MAIN_MENU_RUS.PLAYER_FUEL = 100;
			MAIN_MENU_RUS.SELECT_BASE = 1;
		}
		
		BUSY = 0;
		//рандом для опаздания
		NEED_FASTER_RND = Random.Range(0, 3);
		GUI.SetActive(true);
		MOBILE_GUi.SetActive(true);
		
		// Urgent offer: hiding the GUI and setting BUSY = 1 block the pause button until the
		// player answers. The bonus is 20% of the reward, e.g. 1000 gives 200. The destination is
		// picked later by the offer buttons.
		if(NEED_FASTER_RND == 1){
			GUI.SetActive(false);
			MOBILE_GUi.SetActive(false);
			BUSY = 1;
			AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position); 
			FASTER_MODE = 1;
			FASTER_CARGO = REWARG_CARGO * 20 / 100;
			NEED_FASTER_IMG.SetActive(true);
		}
		else{
			BUSY = 0;
			FASTER_MODE = 0;
			FASTER_CARGO = 0;
		}
			// Every trip starts with 100 on the clock. Failure state and post effects are cleared
			// so nothing from an earlier run shows.
			FALIED_GAME = 0;
			CLOCK_TIME = 100;
			failed_delay = 0;
			CARGO_LOST = 0;
			PC.enabled = false;
			PC2.enabled = false;
			PC3.enabled = false;		
			TRUCK1.SetActive(false);
			TRUCK2.SetActive(false);
			TRUCK3.SetActive(false);
			TRUCK4.SetActive(false);
			
			// The penalty is also 20% of the reward (1000 gives 200). It is copied to F_NEUSTOYKA
			// when cargo is lost or the player quits to the menu.
			NEUSTOYKA = REWARG_CARGO * 20 / 100;
			//выбор моделей машин и их детализаций
			if(MAIN_MENU_RUS.CURRENT_CAR == 1){
				TRUCK1.SetActive(true);
				cameraScript.target = TRUCK1_;
			}
			if(MAIN_MENU_RUS.CURRENT_CAR ==2){
				TRUCK2.SetActive(true);
				cameraScript.target = TRUCK2_;
			}
			if(MAIN_MENU_RUS.CURRENT_CAR ==3){
				TRUCK3.SetActive(true);
				cameraScript.target = TRUCK3_;
			}
			if(MAIN_MENU_RUS.CURRENT_CAR ==4){
				TRUCK4.SetActive(true);
				cameraScript.target = TRUCK4_;
			}
			
			//Установка времени (освещения)
			if(MAIN_MENU_RUS.PLAYER_TIME == "DAY"){
				ANIMALS.SetActive(true);
				RAIN_FX.SetActive(false);
				if(Random.Range(0, 2) == 1){
					RenderSettings.skybox = DAY;
				}
				else{
					RenderSettings.skybox = DAY2;
				}
				
				RenderSettings.ambientLight = new Color32(128, 95, 70, 255);
				RenderSettings.fogDensity = 0;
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
			else{
				Destroy(ANIMALS);
			}
			
			// Night uses black fog, and treeDistance 0 stops terrain trees from drawing.
			if(MAIN_MENU_RUS.PLAYER_TIME == "NIGHT"){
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
			
			// SNOW and FOG share the rain skybox, fog colour and lights. SNOW adds RAIN_FX at fog
			// density 0.01, while FOG has no effect but doubles the density to 0.02.
			if(MAIN_MENU_RUS.PLAYER_TIME == "SNOW"){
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
			
			if(MAIN_MENU_RUS.PLAYER_TIME == "FOG"){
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
			
			//Грузим текст пункта назанчения
			DESTANATION_3D_TEXT.GetComponent<TextMesh>().text = "Точка Назначения: База " +MAIN_MENU_RUS.SELECT_BASE;
			//Грузим текст количесвта денег за груз
			REWARD_3D_TEXT.GetComponent<TextMesh>().text = "Награда: " + REWARD_TEXT + " Руб";
			//Грузим текст названия груза
			if(MAIN_MENU_RUS.SELECT_CARGO == 1){
				// Each SELECT_CARGO value 1–25 sets the cargo name and activates its own cargo
				// object; values 8 and 11 share a name but use different objects.
				MAIN_MENU_RUS.F_CARGO_NAME = "Ящик";
				CARGO1.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 2){
				MAIN_MENU_RUS.F_CARGO_NAME = "Контейнер";
				CARGO2.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 3){
				MAIN_MENU_RUS.F_CARGO_NAME = "Камни";
				CARGO3.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 4){
				MAIN_MENU_RUS.F_CARGO_NAME = "Оф. бумага";
				CARGO4.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 5){
				MAIN_MENU_RUS.F_CARGO_NAME = "Покрышки";
				CARGO5.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 6){
				MAIN_MENU_RUS.F_CARGO_NAME = "Заборы";
				CARGO6.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 7){
				MAIN_MENU_RUS.F_CARGO_NAME = "Traffic BArrels";
				CARGO7.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 8){
				MAIN_MENU_RUS.F_CARGO_NAME = "Бревна";
				CARGO8.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 9){
				MAIN_MENU_RUS.F_CARGO_NAME = "Корова";
				CARGO9.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 10){
				MAIN_MENU_RUS.F_CARGO_NAME = "Дор. ограждения";
				CARGO10.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 11){
				MAIN_MENU_RUS.F_CARGO_NAME = "Бревна";
				CARGO11.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 12){
				MAIN_MENU_RUS.F_CARGO_NAME = "Держ. провода";
				CARGO12.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 13){
				MAIN_MENU_RUS.F_CARGO_NAME = "Мус. контейнер";
				CARGO13.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 14){
				MAIN_MENU_RUS.F_CARGO_NAME = "Бочка с маслом";
				CARGO14.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 15){
				MAIN_MENU_RUS.F_CARGO_NAME = "Диван";
				CARGO15.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 16){
				MAIN_MENU_RUS.F_CARGO_NAME = "Стулья";
				CARGO16.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 17){
				MAIN_MENU_RUS.F_CARGO_NAME = "Канистра бензина";
				CARGO17.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 18){
				MAIN_MENU_RUS.F_CARGO_NAME = "Телевизоры";
				CARGO18.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 19){
				MAIN_MENU_RUS.F_CARGO_NAME = "Опасные бочки";
				CARGO19.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 20){
				MAIN_MENU_RUS.F_CARGO_NAME = "РС Багги";
				CARGO20.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 21){
				MAIN_MENU_RUS.F_CARGO_NAME = "Коробки";
				CARGO21.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 22){
				MAIN_MENU_RUS.F_CARGO_NAME = "Кондиционеры";
				CARGO22.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 23){
				MAIN_MENU_RUS.F_CARGO_NAME = "Дор. ограждения 2";
				CARGO23.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 24){
				MAIN_MENU_RUS.F_CARGO_NAME = "Пром. оборудование";
				CARGO24.SetActive(true);
			}
			if(MAIN_MENU_RUS.SELECT_CARGO == 25){
				MAIN_MENU_RUS.F_CARGO_NAME = "Бетонные блоки";
				CARGO25.SetActive(true);
			}				
			// The destination is chosen here only when no offer was rolled; otherwise
			// NEED_FASTER_AGREE or NEED_FASTER_NO sets it.
			if(NEED_FASTER_RND != 1){
				//выбираем пункт назначения
				if(MAIN_MENU_RUS.SELECT_BASE == 1){
					CURRENT_BASE = BASE1_TRIGGER.transform;
					BASE1_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 2){
					CURRENT_BASE = BASE2_TRIGGER.transform;
					BASE2_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 3){
					CURRENT_BASE = BASE3_TRIGGER.transform;
					BASE3_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 4){
					CURRENT_BASE = BASE4_TRIGGER.transform;
					BASE4_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 5){
					CURRENT_BASE = BASE5_TRIGGER.transform;
					BASE5_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 6){
					CURRENT_BASE = BASE6_TRIGGER.transform;
					BASE6_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 7){
					CURRENT_BASE = BASE7_TRIGGER.transform;
					BASE7_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 8){
					CURRENT_BASE = BASE8_TRIGGER.transform;
					BASE8_TRIGGER.SetActive(true);
				}
			}
	}
	/// <summary>
	/// Runs every frame after Update, so it sees the flags other scripts raised this frame. Its
	/// order matters: the slow-mo block reads state before the failure branches change it, and
	/// button clicks are handled last.
	/// </summary>
	void LateUpdate () {
		//вращаем стрелку к выбранной базе
		if(NEED_FASTER_IMG.activeInHierarchy == false){
			// A Slerp factor of 1 returns the target rotation itself, so the arrow snaps to the
			// base each frame. It is skipped while the offer panel is open because CURRENT_BASE is
			// not assigned yet.
			STRELKA.transform.rotation = Quaternion.Slerp(STRELKA.transform.rotation, Quaternion.LookRotation( CURRENT_BASE.transform.position - STRELKA.transform.position), 1);
		}
		//включаем звук ГУИ, если скорость больше 10
		
			if(Time.frameCount % 30 == 0){
				// Checked only every 30th frame; the GUI audio source plays only while the speed
				// is above 10.
				if(CarControllerV2.Speed > 10){
					GUI.GetComponent<AudioSource>().enabled = true;
				}
				else{
					GUI.GetComponent<AudioSource>().enabled = false;
				}
			}
		
		
		//если выполнен финиш - рапортуем об этом и отрабатываем событие финиша
		if(CHECK_FINISH.FINISH_CARGO == 1){
			// Moving the flag to 2 runs this block once. Later checks, such as clock hiding and
			// the pause guard, test for the 2.
			CHECK_FINISH.FINISH_CARGO = 2;
			AudioSource.PlayClipAtPoint(FINISH_SOUND, Camera.main.transform.position); 
			WAYPOINT.SetActive(false);
			GUI.SetActive(false);
			MOBILE_GUi.SetActive(false);
			BUSY = 1;
			FINISH_IMG.SetActive(true);
			
			// The base reward is always passed to the menu; the urgent bonus is passed only if the
			// offer was accepted.
			MAIN_MENU_RUS.F_REWARD_CARGO = REWARG_CARGO;
			if(FASTER_MODE == 1){
				MAIN_MENU_RUS.F_REWARD_FASTER_CARGO = FASTER_CARGO;
			}
			
			MAIN_MENU_RUS.MESSAGES_PRIORITET_1 = 1;
		} 
		
		
		if(LOADING_SCREEN.activeInHierarchy == true){
			// Buttons activate LOADING_SCREEN later in this method, so the fuel save and scene
			// load happen on the following frame.
			PlayerPrefs.SetInt("FUEL", MAIN_MENU_RUS.PLAYER_FUEL);
			Application.LoadLevel(0);
		}
		
		
		//эффект для горки, поворотов и кадса (slow-mo)
		if(CARGO_LOST == 0 & FUEL_IS_OUT == 0 & PAUSE_WIN.activeInHierarchy == false & PAUSE_QUIT_WIN.activeInHierarchy == false){
			if(slow_mo_time > 0){
				PC3.enabled = true;
				Time.timeScale = 0.7f;
				slow_mo_time -= Time.deltaTime;
				// Ending just below 0.1 instead of 0 avoids one frame of negative time; the
				// vignette and normal speed return together.
				if(slow_mo_time <0.1f){
					PC3.enabled = false;
					slow_mo_time = 0;
					Time.timeScale = 1.5f;
				}
			}
			else{
				PC3.enabled = false;
				if(PAUSE_WIN.activeInHierarchy == false){
					Time.timeScale = 1.5f;
				}
			}
		
		}
		
		// Because this check follows the slow-mo block, the slowdown starts on the next frame;
		// clearing SLOW_MO makes each raise trigger only once.
		if(SLOW_MO == 1){
			AudioSource.PlayClipAtPoint(ECHO, Camera.main.transform.position); 
			slow_mo_time = 1.0f;
			SLOW_MO = 0;
		}
		
		//если у чела есть время, но он его сделал скрываем таймер для бырости
		if(FASTER_MODE == 1 && CHECK_FINISH.FINISH_CARGO == 2){
			NEED_FASTER_CLOCK.SetActive(false);
		}
		
		//условие для окончания игры
		if(failed_delay > 0){
			failed_delay -= Time.deltaTime;
			if(failed_delay < 0.2f){
				failed_delay = 0;
				// Panel choice: lost cargo with time left, or any non-urgent loss, shows
				// CARGO_LOST_IMG. An urgent trip whose clock was forced to 0 shows NF_FALIED_IMG.
				// FALIED_GAME is set only in urgent mode.
				if(FASTER_MODE == 1 & CLOCK_TIME > 0){
					FALIED_GAME = 1;
					CARGO_LOST_IMG.SetActive(true);
				}
				else if(FASTER_MODE == 0){
					CARGO_LOST_IMG.SetActive(true);
				}
				
				if(FASTER_MODE == 1 & CLOCK_TIME == 0){
					FALIED_GAME = 1;
					NF_FALIED_IMG.SetActive(true);
				}
				
			}
		}
		
		//если время вышло - провал
		if(CLOCK_TIME < 2 & CLOCK_TIME > 0){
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
		
		// Another script raises CARGO_LOST to 1. Moving it to 2 runs this once and records the
		// penalty for the menu.
		if(CARGO_LOST == 1){
			WAYPOINT.SetActive(false);
			GUI.SetActive(false);
			MOBILE_GUi.SetActive(false);
			failed_delay = 0.5f;
			PC.enabled = true;
			PC2.enabled = true;	
			AudioSource.PlayClipAtPoint(FALIED_SND, Camera.main.transform.position); 
			CARGO_LOST = 2;
			Time.timeScale = 0.1f;
			MAIN_MENU_RUS.F_NEUSTOYKA = NEUSTOYKA;
			MAIN_MENU_RUS.MESSAGES_PRIORITET_1 = 1;
		}
		
		//если топлива не осталось - предреждаем об этом
		if(MAIN_MENU_RUS.PLAYER_FUEL < 1 & FUEL_IS_OUT == 0){
			GUI.SetActive(false);
			MOBILE_GUi.SetActive(false);
			Time.timeScale = 0.2f;
			AudioSource.PlayClipAtPoint(FUEL_OUT_SND, Camera.main.transform.position); 
			WAYPOINT.SetActive(false);
			FUEL_IS_OUT = 2;
			FUEL_OUT_IMG.SetActive(true);
		}
		
		//обрабокта нажатия курсора
		if(Input.GetMouseButtonUp(0)) 
        { 
			// The click sound plays on every release, even when the ray hits nothing.
			AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position); 
		
			//запускаем луч
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
            // Buttons are 3D colliders matched by GameObject. The pause-related branches return,
            // so one release triggers only one of them.
            if(Physics.Raycast(ray,out hit)) 
            { 
			
				//если нажать на паузу то ставим на паузу всю игру, деактивируем ГУИ и активируем меню паузы
				if(hit.collider.gameObject == PAUSE_BUTTOn & BUSY == 0 & CHECK_FINISH.FINISH_CARGO == 0 & CARGO_LOST == 0){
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
				//Обработка событий кнопок меню паузы
				//в игру
				if(hit.collider.gameObject == PAUSE_RESUME){
					// Resume reverses the pause step by step, including BUSY, so the pause button
					// works again.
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
				//в меню
				if(hit.collider.gameObject == PAUSE_MENU){
					// The slow-mo block also checks PAUSE_QUIT_WIN, so swapping windows here keeps
					// timeScale at 0.
					QUIT_MODE = 1;
					PAUSE_WIN.SetActive(false);
					PAUSE_QUIT_WIN.SetActive(true);
					return;
				}

				//выход из игры
				if(hit.collider.gameObject == PAUSE_QUIT){
					QUIT_MODE = 2;
					PAUSE_QUIT_WIN.SetActive(true);
					PAUSE_WIN.SetActive(false);
					return;
				}	
				
				//ок - подтверждаем выход
				if(hit.collider.gameObject == PAUSE_QUIT_OK){
					PAUSE_QUIT_WIN.SetActive(false);
					PAUSE_WIN.SetActive(false);
				
					// Returning to the menu counts as a failed trip: CARGO_LOST = 2 and the
					// penalty is recorded before the loading screen starts.
					if(QUIT_MODE == 1){
						CARGO_LOST = 2;
						MAIN_MENU_RUS.F_NEUSTOYKA = NEUSTOYKA;
						MAIN_MENU_RUS.MESSAGES_PRIORITET_1 = 1;
						Time.timeScale = 1.5f;
						LOADING_SCREEN.SetActive(true);
					}
					if(QUIT_MODE == 2){
						Application.Quit();
					}
					return;
				}
				//отмена
				if(hit.collider.gameObject == PAUSE_QUIT_CANCEL){
					PAUSE_QUIT_WIN.SetActive(false);
					PAUSE_WIN.SetActive(true);
					return;
				}
				
				//покупка бензина
				if(hit.collider.gameObject == FUEL_OUT_BUTTOn){
					// Buying fuel takes 500 and saves the money to PlayerPrefs at once. Fuel is
					// set to 20, not added to. FUEL_IS_OUT = 0 lets the slow-mo block control
					// speed again.
					GUI.SetActive(true);
					MOBILE_GUi.SetActive(true);
					Time.timeScale = 1.5f;
					MAIN_MENU_RUS.PLAYER_MONEY -= 500;
					PlayerPrefs.SetInt("MONEY",MAIN_MENU_RUS.PLAYER_MONEY);
					MAIN_MENU_RUS.PLAYER_FUEL = 20;
					FUEL_OUT_IMG.SetActive(false);
					WAYPOINT.SetActive(true);
					FUEL_IS_OUT = 0;
				}
				//Проиграл - возвращаемся в меню
				if(hit.collider.gameObject == CARGO_LOST_BUTTOn){
					// Leaving after a failure clears failed_delay so no panel reappears during the
					// loading frame.
					Time.timeScale = 1.5f;
					LOADING_SCREEN.SetActive(true);
					failed_delay = 0;
					CARGO_LOST_IMG.SetActive(false);
					GUI.SetActive(false);
					MOBILE_GUi.SetActive(false);
					WAYPOINT.SetActive(false);
				}
				//в меню проиграл опоздание
				if(hit.collider.gameObject == NF_OK){
					Time.timeScale = 1.5f;
					LOADING_SCREEN.SetActive(true);
					failed_delay = 0;
					NF_FALIED_IMG.SetActive(false);
					GUI.SetActive(false);
					MOBILE_GUi.SetActive(false);
					WAYPOINT.SetActive(false);
				}
				//Согласился на срочную доставку - выбираем пункт назначения
				if(hit.collider.gameObject == NEED_FASTER_AGREE){
					// Accepting uses the same base mapping as Awake, shows the reward with the
					// bonus added, starts the visible clock, and frees the pause button with BUSY
					// 0.
					if(MAIN_MENU_RUS.SELECT_BASE == 1){
					CURRENT_BASE = BASE1_TRIGGER.transform;
					BASE1_TRIGGER.SetActive(true);
					}
				if(MAIN_MENU_RUS.SELECT_BASE == 2){
					CURRENT_BASE = BASE2_TRIGGER.transform;
					BASE2_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 3){
					CURRENT_BASE = BASE3_TRIGGER.transform;
					BASE3_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 4){
					CURRENT_BASE = BASE4_TRIGGER.transform;
					BASE4_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 5){
					CURRENT_BASE = BASE5_TRIGGER.transform;
					BASE5_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 6){
					CURRENT_BASE = BASE6_TRIGGER.transform;
					BASE6_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 7){
					CURRENT_BASE = BASE7_TRIGGER.transform;
					BASE7_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 8){
					CURRENT_BASE = BASE8_TRIGGER.transform;
					BASE8_TRIGGER.SetActive(true);
				}
					REWARD_3D_TEXT.GetComponent<TextMesh>().text = "Награда: " + (REWARG_CARGO + FASTER_CARGO) + " Руб";
					GUI.SetActive(true);
					MOBILE_GUi.SetActive(true);
					NEED_FASTER_IMG.SetActive(false);
					NEED_FASTER_CLOCK.SetActive(true);
					FASTER_MODE = 1;
					BUSY = 0;
				}
				//Отказался от срочной доставки - выбираем пункт назначения
				if(hit.collider.gameObject == NEED_FASTER_NO){
					// Declining sets FASTER_MODE to 0, so finishing records no bonus and any
					// failure shows CARGO_LOST_IMG; the clock is never shown.
					if(MAIN_MENU_RUS.SELECT_BASE == 1){
					CURRENT_BASE = BASE1_TRIGGER.transform;
					BASE1_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 2){
					CURRENT_BASE = BASE2_TRIGGER.transform;
					BASE2_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 3){
					CURRENT_BASE = BASE3_TRIGGER.transform;
					BASE3_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 4){
					CURRENT_BASE = BASE4_TRIGGER.transform;
					BASE4_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 5){
					CURRENT_BASE = BASE5_TRIGGER.transform;
					BASE5_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 6){
					CURRENT_BASE = BASE6_TRIGGER.transform;
					BASE6_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 7){
					CURRENT_BASE = BASE7_TRIGGER.transform;
					BASE7_TRIGGER.SetActive(true);
				}
				if(MAIN_MENU_RUS.SELECT_BASE == 8){
					CURRENT_BASE = BASE8_TRIGGER.transform;
					BASE8_TRIGGER.SetActive(true);
				}
					GUI.SetActive(true);
					MOBILE_GUi.SetActive(true);
					NEED_FASTER_IMG.SetActive(false);
					FASTER_MODE = 0;
					BUSY = 0;
				}
				//Финиш - грузим меню
				if(hit.collider.gameObject == FINISH_BUTTOn){
					// The finish button only starts the loading screen; the reward was already
					// passed to the menu when the finish was detected.
					FINISH_IMG.SetActive(false);
					LOADING_SCREEN.SetActive(true);
					BUSY = 0;
				}
            } 
        }
	}
}
