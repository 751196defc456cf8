/*
 * Runs the menu scene of a truck-delivery game as one MonoBehaviour. It keeps the player's
 * progress (money, XP and level, fuel, energy, trucks, hired drivers, story flags) in static and
 * instance fields that mirror PlayerPrefs keys, and it switches which UI panels are active. Awake
 * loads or seeds the save through RESET_ALL, tops up energy from the wall clock and, when
 * MESSAGES_PRIORITET_1 is set, rolls a report for one hired driver. Update then works as a
 * per-frame priority chain (delivery summary, driver report, level-up, story letters, main menu),
 * with BUSY_WIN and the MESSAGES_PRIORITET flags keeping one popup open at a time. Clicks are
 * found by raycasting from the mouse on button release and comparing the hit object with the
 * serialized references. Starting a delivery hands the reward to GAME, spends energy and loads
 * scene index 1.
 */
using UnityEngine;

public class MAIN_MENU : MonoBehaviour {

	/// <summary>
	/// Static flag that this class only writes: it is set to 2 just before the gameplay scene loads
	/// and to 1 when the delivery summary is dismissed.
	/// </summary>
	public static int SHOW_ADS;
	
	/// <summary>
	/// Clips are played with AudioSource.PlayClipAtPoint at the main camera. LETTER plays for story
	/// letters and NEW_LVL for level-ups, daily-bonus picks, hires and successful driver runs.
	/// BASE_SND plays when a base is selected, and BASE_NO_SND when a base is locked or a driver
	/// lost cargo.
	/// </summary>
	public AudioClip LETTER;
	public AudioClip NEW_LVL;
	public AudioClip START_GAME_SND;
	public AudioClip FILL_FUEL;
	public AudioClip CLICK;
	public AudioClip POPUP;
	public AudioClip BASE_SND;
	public AudioClip BASE_NO_SND;
	
	/// <summary>
	/// Shown on the delivery summary only when no cargo was lost, and hidden again when that
	/// summary is dismissed.
	/// </summary>
	public GameObject GOOD_QUALITY;
	/// <summary>
	/// Low-fuel popup and its buttons. Cancel returns to the career screen and OK opens the garage;
	/// both set LOW_FUEL_WARNING to -1 so the next start press goes through.
	/// </summary>
	public GameObject LOW_FUEL;
	public GameObject LOW_FUEL_CANCEL;
	public GameObject LOW_FUEL_OK;
	/// <summary>
	/// Overlay that covers the reward text when the selected cargo needs a higher level. While it
	/// is active, the start button is dimmed and a start press is refused.
	/// </summary>
	public GameObject CARGO_CLOSED;
	public GameObject CARGO_CLOSED_TEXT;
	public GameObject NEW_LEVEL_XP;
	public GameObject NEW_LEVEL_XP_OK;
	/// <summary>
	/// Loading overlay. Awake hides it, and it is shown with exactly one of the four weather icons
	/// below just before the gameplay scene loads.
	/// </summary>
	public GameObject LOADING_SCREEN;
	public GameObject LOADING_SUN;
	public GameObject LOADING_NIGHT;
	public GameObject LOADING_RAIN;
	public GameObject LOADING_FOG;
	/// <summary>
	/// Clickable fuel pump in the career screen. Each accepted press buys 10 fuel for 60 RUB.
	/// </summary>
	public GameObject FILL_FUEL_OBJ;
	/// <summary>
	/// Popup shown instead of starting a delivery when ENERGY_PLAYER is below 20.
	/// </summary>
	public GameObject LOW_ENERGY;
	public GameObject LOW_ENERGY_OK;
	/// <summary>
	/// Delivery summary panel, kept open every frame while MESSAGES_PRIORITET_1 is 1. DOSTAVKA_BACK
	/// applies the totals and closes it.
	/// </summary>
	public GameObject DOSTAVKA_WIN;
	public GameObject DOSTAVKA_BACK;
	public GameObject PERSONAL_BUTTOn;
	public GameObject PERSONAL_WIN;
	public GameObject PERSONAL_BACK;
	
	/// <summary>
	/// Top-level windows. Update shows MAIN_MENU_WIN on its own whenever no other window, popup or
	/// pending message is up, so hiding it takes one of those conditions rather than a single
	/// SetActive call.
	/// </summary>
	public GameObject MAIN_MENU_WIN;
	public GameObject CARRER_WIN;

	public GameObject GARAGE_WIN;

	/// <summary>
	/// Buttons on the main menu and the new-career confirmation. CONTINUE only works once a career
	/// has been started (CONTINUE_ is 1).
	/// </summary>
	public GameObject GARAGE_BUTTOn;
	public GameObject CARRER_BUTTOn;
	public GameObject CONTINUE_BUTTOn;
	public GameObject START_NEW_CARRER;
	public GameObject NEW_CARRER_OK;
	public GameObject NEW_CARRER_CANCEL;
	public GameObject CARRER_BACK;
	public GameObject CARRER_START_GAME;

	/// <summary>
	/// Per-driver report popups. The *_CARGO popup shows a successful run's income and the *_LOST
	/// popup shows a penalty. Only the pair chosen by DRIVER_RAND in Awake can appear during one
	/// scene load.
	/// </summary>
	public GameObject DRIVER1_CARGO;
	public GameObject DRIVER1_CARGO_OK;
	public GameObject DRIVER2_CARGO;
	public GameObject DRIVER2_CARGO_OK;
	public GameObject DRIVER3_CARGO;
	public GameObject DRIVER3_CARGO_OK;
	public GameObject DRIVER4_CARGO;
	public GameObject DRIVER4_CARGO_OK;
	
	public GameObject DRIVER1_LOST;
	public GameObject DRIVER1_LOST_OK;
	public GameObject DRIVER2_LOST;
	public GameObject DRIVER2_LOST_OK;
	public GameObject DRIVER3_LOST;
	public GameObject DRIVER3_LOST_OK;
	public GameObject DRIVER4_LOST;
	public GameObject DRIVER4_LOST_OK;
	
	/// <summary>
	/// Text objects on the driver popups. They receive either the "TOTAL Earned" line or the
	/// "PENALTY" line, depending on DRIVER_RAND2.
	/// </summary>
	public GameObject DRIVER1_DOXOD;
	public GameObject DRIVER2_DOXOD;
	public GameObject DRIVER3_DOXOD;
	public GameObject DRIVER4_DOXOD;
	
	public GameObject DRIVER1_PENALTY;
	public GameObject DRIVER2_PENALTY;
	public GameObject DRIVER3_PENALTY;
	public GameObject DRIVER4_PENALTY;
	
	/// <summary>
	/// Locked-base popup. When a locked base is clicked, exactly one NEED_LEVEL child is enabled,
	/// matching that base's required level (3, 6, 9, 12, 15, 18 or 21).
	/// </summary>
	public GameObject NOT_AVIABLE;
	public GameObject NOT_AVIABLE_OK;
	public GameObject NOT_AVIABLE_NEED_LEVEL3;
	public GameObject NOT_AVIABLE_NEED_LEVEL6;
	public GameObject NOT_AVIABLE_NEED_LEVEL9;
	public GameObject NOT_AVIABLE_NEED_LEVEL12;
	public GameObject NOT_AVIABLE_NEED_LEVEL15;
	public GameObject NOT_AVIABLE_NEED_LEVEL18;
	public GameObject NOT_AVIABLE_NEED_LEVEL21;
	
	/// <summary>
	/// Marker moved onto the selected base. Awake places it on BASE1 to match SELECT_BASE = 1.
	/// </summary>
	public GameObject TARGET_PARTICLE;
	
	/// <summary>
	/// Clickable base sprites. Awake greys bases 2 to 8, and Update tints each one blue once
	/// PLAYER_LEVEL reaches the level its click handler requires.
	/// </summary>
	public GameObject BASE1;
	public GameObject BASE2;
	public GameObject BASE3;
	public GameObject BASE4;
	public GameObject BASE5;
	public GameObject BASE6;
	public GameObject BASE7;
	public GameObject BASE8;
	
	/// <summary>
	/// Cargo preview objects. Every frame Update hides all 25 and re-enables only the one indexed
	/// by SELECT_CARGO.
	/// </summary>
	public GameObject CARGO_1;
	public GameObject CARGO_2;
	public GameObject CARGO_3;
	public GameObject CARGO_4;
	public GameObject CARGO_5;
	public GameObject CARGO_6;
	public GameObject CARGO_7;
	public GameObject CARGO_8;
	public GameObject CARGO_9;
	public GameObject CARGO_10;
	public GameObject CARGO_11;
	public GameObject CARGO_12;
	public GameObject CARGO_13;
	public GameObject CARGO_14;
	public GameObject CARGO_15;
	public GameObject CARGO_16;
	public GameObject CARGO_17;
	public GameObject CARGO_18;
	public GameObject CARGO_19;
	public GameObject CARGO_20;
	public GameObject CARGO_21;
	public GameObject CARGO_22;
	public GameObject CARGO_23;
	public GameObject CARGO_24;
	public GameObject CARGO_25;
	
	/// <summary>
	/// Arrow buttons that step SELECT_CARGO within 1..25 while no popup is open.
	/// </summary>
	public GameObject CARGO_LEFT;
	public GameObject CARGO_RIGHT;
	
	public GameObject CARGO_NAME;
	public GameObject CARGO_REWARD;
	public GameObject GARAGE_BACK;
	
	/// <summary>
	/// Garage controls and truck previews. SELECT_CAR picks which TRUCK, TRUCK*_INFO and
	/// TRUCK*_COST objects are visible; trucks 2 to 4 have a cost label and truck 1 has none.
	/// </summary>
	public GameObject GARAGE_LEFT;
	public GameObject GARAGE_RIGHT;
	public GameObject BUY_CAR_BUTTOn;
	public GameObject SELECT_CAR_BUTTOn;
	public GameObject TRUCK1;
	public GameObject TRUCK2;
	public GameObject TRUCK3;
	public GameObject TRUCK4;
	
	public GameObject TRUCK1_INFO;
	public GameObject TRUCK2_INFO;
	public GameObject TRUCK3_INFO;
	public GameObject TRUCK4_INFO;
	public GameObject TRUCK2_COST;
	public GameObject TRUCK3_COST;
	public GameObject TRUCK4_COST;
	public GameObject CURRENT_CAR_TEXt;
	public GameObject GARAGE_MONEY;
	
	/// <summary>
	/// Daily-bonus window. DAYLY_1..3 are the three pick buttons, CHOOSE1..4 reveal the drawn
	/// reward, and DAILY_BONUS_BACk collects it and closes the window.
	/// </summary>
	public GameObject DAILY_SHOW;
	public GameObject DAILY_HIDE;
	public GameObject DAILY_BONUS;
	public GameObject DAILY_BONUS_BACk;
	public GameObject CHOOSE1;
	public GameObject CHOOSE2;
	public GameObject CHOOSE3;
	public GameObject CHOOSE4;
	
	public GameObject DAYLY_1;
	public GameObject DAYLY_2;
	public GameObject DAYLY_3;
	
	/// <summary>
	/// Static selection state. Awake resets both to 1, SELECT_BASE follows base clicks, and
	/// SELECT_CARGO moves with the cargo arrows.
	/// </summary>
	public static int SELECT_BASE;
	public static int SELECT_CARGO;
	float dostavka_slow=3;
	
	
/// <summary>
/// Player progress loaded from PlayerPrefs in RESET_ALL. The fields are public static, so any
/// script can read them and they keep their values across scene loads. Each change that must last
/// beyond the session is also written back with PlayerPrefs.SetInt at the point of change.
/// </summary>
public static int PLAYER_FUEL;
public static int PLAYER_XP;
public static int PLAYER_LEVEL;
public static int PLAYER_MONEY;
/// <summary>
/// Saved active truck, 1 to 4. Trucks 2 to 4 can only become current once their CAR*_BYUED flag is
/// 1.
/// </summary>
public static int CURRENT_CAR;
public static int ALL_CARGOS;
public GameObject ALL_CARGOS_TEXt;
/// <summary>
/// Purchase flags for trucks 2 to 4: 0 means not owned, 1 means bought. They are saved under the
/// CAR*_BUYED keys.
/// </summary>
public static int CAR2_BYUED;
public static int CAR3_BYUED;
public static int CAR4_BYUED;

/// <summary>
/// Hire flags for the four drivers: 0 means not hired, 1 means hired. Only a value of 1 lets a
/// driver produce a report in Awake.
/// </summary>
public static int DRIVER1_;
public static int DRIVER2_;
public static int DRIVER3_;
public static int DRIVER4_;

public GameObject STORY_MESSAGE1;
public GameObject STORY_MESSAGE1_OK;
public GameObject STORY_MESSAGE2;
public GameObject STORY_MESSAGE2_OK;
public GameObject STORY_MESSAGE3;
public GameObject STORY_MESSAGE3_OK;
public GameObject STORY_MESSAGE4;
public GameObject STORY_MESSAGE4_OK;
public GameObject STORY_MESSAGE5;
public GameObject STORY_MESSAGE5_OK;
public GameObject STORY_MESSAGE6;
public GameObject STORY_MESSAGE6_OK;
public GameObject STORY_MESSAGE7;
public GameObject STORY_MESSAGE7_OK;
public GameObject STORY_MESSAGE8;
public GameObject STORY_MESSAGE8_OK;
public GameObject STORY_MESSAGE9;
public GameObject STORY_MESSAGE9_OK;
public GameObject STORY_MESSAGE10;
public GameObject STORY_MESSAGE10_OK;
public GameObject STORY_MESSAGE11;
public GameObject STORY_MESSAGE11_OK;
public GameObject STORY_MESSAGE12;
public GameObject STORY_MESSAGE12_OK;
public GameObject STORY_MESSAGE13;
public GameObject STORY_MESSAGE13_OK;
public GameObject STORY_MESSAGE14;
public GameObject STORY_MESSAGE14_OK;
public GameObject STORY_MESSAGE15;
public GameObject STORY_MESSAGE15_OK;
public GameObject STORY_MESSAGE16;
public GameObject STORY_MESSAGE16_OK;
public GameObject STORY_MESSAGE17;
public GameObject STORY_MESSAGE17_OK;
public GameObject STORY_MESSAGE18;
public GameObject STORY_MESSAGE18_OK;
public GameObject STORY_MESSAGE19;
public GameObject STORY_MESSAGE19_OK;
public GameObject STORY_MESSAGE20;
public GameObject STORY_MESSAGE20_OK;

/// <summary>
/// In-memory copies of the STORY_n keys. Each is set to 1 as soon as its letter opens, but the key
/// itself becomes 1 only when the letter's OK is pressed. A letter closed any other way (for
/// example, by quitting) reappears after the next load.
/// </summary>
int STORY_1_SHOW;
int STORY_2_SHOW;
int STORY_3_SHOW;
int STORY_4_SHOW;
int STORY_5_SHOW;
int STORY_6_SHOW;
int STORY_7_SHOW;
int STORY_8_SHOW;
int STORY_9_SHOW;
int STORY_10_SHOW;
int STORY_11_SHOW;
int STORY_12_SHOW;
int STORY_13_SHOW;
int STORY_14_SHOW;
int STORY_15_SHOW;
int STORY_16_SHOW;
int STORY_17_SHOW;
int STORY_18_SHOW;
int STORY_19_SHOW;
int STORY_20_SHOW;

/// <summary>
/// Vignette effect. It is turned off on every load and when the daily bonus is collected, and
/// turned on while a daily reward is being revealed.
/// </summary>
public Vignetting PC;

public GameObject DOSTAVKA_CARGO_NAME;
public GameObject DOSTAVKA_TRAVEL_TIME;
public GameObject DOSTAVKA_TRAVEL_TIME_XP;
public GameObject DOSTAVKA_MONEY;
public GameObject DOSTAVKA_EXPRESS;
public GameObject DOSTAVKA_XP;
public GameObject DOSTAVKA_NEYSTOYKA;
public GameObject DOSTAVKA_NEYSTOYKA_TEXt;
public GameObject DOSTAVKA_TOTAL_MONEY;
public GameObject DOSTAVKA_TOTAL_XP;
/// <summary>
/// Delivery totals, recomputed every frame while the summary is open. They are applied to money and
/// XP once, when DOSTAVKA_BACK is pressed.
/// </summary>
int TOTAL_MONEY;
int TOTAL_XP;
	
/// <summary>
/// Pending-message flags. 1 = delivery result to show (blocks almost everything else), 2 = level-up
/// popup pending, 3 = story letter open, 4 = driver report pending. The static 1 and 4 keep their
/// values across scene loads.
/// </summary>
public static int MESSAGES_PRIORITET_1;
public static int MESSAGES_PRIORITET_2;
public static int MESSAGES_PRIORITET_3;
public static int MESSAGES_PRIORITET_4;
	
/// <summary>
/// Delivery figures used to build the summary: base reward, express bonus, penalty, and cargo name.
/// F_REWARD_FASTER_CARGO is zeroed after it has been paid out once.
/// </summary>
public static int F_REWARD_CARGO;
public static int F_REWARD_FASTER_CARGO;
public static int F_NEUSTOYKA;
public static string F_CARGO_NAME;
/// <summary>
/// XP pieces shown on the summary. TRAVEl_XP_ADD comes from road time, and XP_ADD is twice that.
/// </summary>
public static int TRAVEl_XP_ADD;
public static int XP_ADD;
/// <summary>
/// Energy stays between 0 and 100. Each delivery start costs 20 and is refused below 20, and
/// RESET_ALL refills it from elapsed wall-clock time.
/// </summary>
public static int ENERGY_PLAYER;
/// <summary>
/// Weather or time-of-day tag chosen when a delivery starts: DAY, NIGHT, SNOW or FOG.
/// </summary>
public static string PLAYER_TIME;

public GameObject MONEY_PLAYER;
public GameObject XP_PLAYER;
public GameObject DRIVERS_STAT;

/// <summary>
/// Count of hired drivers. It is built in Awake from the DRIVER*_ flags, incremented on each hire,
/// and used only for the DRIVERS_STAT text.
/// </summary>
int DRIVERS_ALL;


/// <summary>
/// REWARD_CARGO is recomputed each frame as the selected cargo's base price times
/// REWARD_MULTIPLIER. The multiplier comes from the last selected base and starts at 1.
/// </summary>
float REWARD_CARGO;
float REWARD_MULTIPLIER;

/// <summary>
/// Modal lock: 1 while a popup (confirmation, letter, report, warning) is open. Most navigation
/// clicks require 0, so buttons behind a popup are ignored.
/// </summary>
int BUSY_WIN;
int PLAYER_TIME_RAND;

/// <summary>
/// Truck currently shown in the garage, 1 to 4. It is not saved and resets to 1 in Awake, unlike
/// CURRENT_CAR.
/// </summary>
int SELECT_CAR;
/// <summary>
/// Refuel cooldown. It is set to 10 on purchase and drains 10 per second, so the next purchase
/// waits until it drops below 0.2, about one second.
/// </summary>
float FILLED;
/// <summary>
/// Low-fuel state: 0 = fuel fine or not yet flagged, 1 = warn on the next start, -1 = warning
/// already dismissed. It stays -1 while fuel is under 30 and returns to 0 once fuel reaches 30.
/// </summary>
int LOW_FUEL_WARNING;
int FIRST_LAUNCH;
int CONTINUE_;

/// <summary>
/// Clock fields. The OLD_ values are the day of month, hour and minute saved on the previous load;
/// the CUR_ values are read from the system clock in RESET_ALL.
/// </summary>
int OLD_DAY;
int OLD_HOUR;
int OLD_MINUTE;
int CUR_DAY;
int CUR_HOUR;
int CUR_MINUTE;
/// <summary>
/// Which driver card (1 to 4) the staff window shows, changed by the staff arrows.
/// </summary>
int show_driver;
/// <summary>
/// Set to 1 in RESET_ALL when the day of month changed since the last load, and cleared when the
/// bonus is collected.
/// </summary>
int DAILY_BONUS_ACTIVE;
/// <summary>
/// Shared result slot for every raycast in Update. Each click block overwrites it before reading
/// it.
/// </summary>
RaycastHit hit;

public GameObject PERSONAL_MONEY;
public GameObject PERSONAL_RIGHT;
public GameObject PERSONAL_LEFT;
public GameObject DRIVER_1;
public GameObject DRIVER_2;
public GameObject DRIVER_3;
public GameObject DRIVER_4;
public GameObject EARN_MONEY;
public GameObject EARN_GOODS;
/// <summary>
/// Lifetime totals per driver, shown on their staff card: income earned and number of deliveries.
/// They are saved under DRIVER_n_EARN_MONEY and DRIVER_n_EARN_GOODS.
/// </summary>
int DRIVER1_EARN_MONEY;
int DRIVER1_EARN_GOODS;
int DRIVER2_EARN_MONEY;
int DRIVER2_EARN_GOODS;
int DRIVER3_EARN_MONEY;
int DRIVER3_EARN_GOODS;
int DRIVER4_EARN_MONEY;
int DRIVER4_EARN_GOODS;

/// <summary>
/// DRIVER_RAND picks which driver (1 to 4) reports this load. DRIVER_DOXOD is that run's income, or
/// 0 if the driver lost the cargo.
/// </summary>
int DRIVER_RAND;
int DRIVER_DOXOD;

public GameObject DRIVER_INFO;
public GameObject HIRE_DRIVER;

public GameObject OPTIONS_WIN;

/// <summary>
/// DRIVER_RAND2 is a 1-to-6 roll where 1 means the driver lost the cargo. PENALTY_DRIVER is the
/// amount taken from money when that loss is acknowledged.
/// </summary>
int DRIVER_RAND2;
int PENALTY_DRIVER;




/// <summary>
/// Drawn daily reward: 0 = nothing picked yet, 1 = +1000 money, 2 = fuel set to 100, 3 = +50 XP.
/// </summary>
int DAILY_BONUS_RAND;
/// <summary>
/// Loads the whole save into fields, first seeding defaults when the "FIRTS" key is 0. Awake calls
/// it, and so does the new-career confirmation after clearing that key, which is how a new career
/// wipes progress. It also applies time-based energy regeneration and stamps the current time back
/// into the save.
/// </summary>
void RESET_ALL()
{

// Both of these are reapplied on every load or new career: the lowest quality preset is forced and
// the vignette is switched off.
QualitySettings.currentLevel=QualityLevel.Fast;
PC.enabled=false;




// PlayerPrefs.GetInt returns 0 for a missing key, so both a fresh install and a cleared "FIRTS"
// key take the defaults branch below.
FIRST_LAUNCH = PlayerPrefs.GetInt("FIRTS");
        
        if (FIRST_LAUNCH == 0)
        {
            
            // All twenty letters are marked unread, so a new career shows the story again from
            // letter 1.
            PlayerPrefs.SetInt("STORY_1", 0);
            PlayerPrefs.SetInt("STORY_2", 0);
            PlayerPrefs.SetInt("STORY_3", 0);
            PlayerPrefs.SetInt("STORY_4", 0);
            PlayerPrefs.SetInt("STORY_5", 0);
            PlayerPrefs.SetInt("STORY_6", 0);
            PlayerPrefs.SetInt("STORY_7", 0);
            PlayerPrefs.SetInt("STORY_8", 0);
            PlayerPrefs.SetInt("STORY_9", 0);
            PlayerPrefs.SetInt("STORY_10", 0);
            PlayerPrefs.SetInt("STORY_11", 0);
            PlayerPrefs.SetInt("STORY_12", 0);
            PlayerPrefs.SetInt("STORY_13", 0);
            PlayerPrefs.SetInt("STORY_14", 0);
            PlayerPrefs.SetInt("STORY_15", 0);
            PlayerPrefs.SetInt("STORY_16", 0);
            PlayerPrefs.SetInt("STORY_17", 0);
            PlayerPrefs.SetInt("STORY_18", 0);
            PlayerPrefs.SetInt("STORY_19", 0);
            PlayerPrefs.SetInt("STORY_20", 0);
            
            // Starting career: no continue, truck 1 owned and selected, 1000 money, level 1 with 0
            // XP, full fuel and energy, no drivers hired and no deliveries made.
            PlayerPrefs.SetInt("CONTINUE", 0);
            PlayerPrefs.SetInt("CURRENT_CAR", 1);
            PlayerPrefs.SetInt("CAR2_BUYED", 0);
            PlayerPrefs.SetInt("CAR3_BUYED", 0);
            PlayerPrefs.SetInt("CAR4_BUYED", 0);
            PlayerPrefs.SetInt("MONEY", 1000);
            PlayerPrefs.SetInt("XP", 0);
            PlayerPrefs.SetInt("LEVEL", 1);
            PlayerPrefs.SetInt("FUEL", 100);
            PlayerPrefs.SetInt("DRIVER1_", 0);
            PlayerPrefs.SetInt("DRIVER2_", 0);
            PlayerPrefs.SetInt("DRIVER3_", 0);
            PlayerPrefs.SetInt("DRIVER4_", 0);
            PlayerPrefs.SetInt("DRIVER_1_EARN_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_2_EARN_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_3_EARN_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_4_EARN_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_1_EARN_GOODS", 0);
            PlayerPrefs.SetInt("DRIVER_2_EARN_GOODS", 0);
            PlayerPrefs.SetInt("DRIVER_3_EARN_GOODS", 0);
            PlayerPrefs.SetInt("DRIVER_4_EARN_GOODS", 0);
            PlayerPrefs.SetInt("ENERGY", 100);
            PlayerPrefs.SetInt("ALL_CARGOS", 0);
            
            // Graphics and vibration option defaults. They are written in the same branch, so
            // starting a new career resets them as well.
            PlayerPrefs.SetInt("TEXTURE", 2);
PlayerPrefs.SetInt("TERRAIN", 2);
PlayerPrefs.SetInt("VIEW", 2);
PlayerPrefs.SetInt("SHADOWS", 1);
PlayerPrefs.SetInt("BLOOM", 0);
PlayerPrefs.SetInt("VIBRATE", 1);
            
            // "FIRTS" is written last, so every default above is already stored before the branch
            // is considered done.
            PlayerPrefs.SetInt("FIRTS", 1);
        }

// Driver statistics are read back after the defaults branch, so they are 0 on a fresh or new
// career and the saved totals otherwise.
DRIVER1_EARN_MONEY = PlayerPrefs.GetInt("DRIVER_1_EARN_MONEY");
DRIVER1_EARN_GOODS = PlayerPrefs.GetInt("DRIVER_1_EARN_GOODS");
DRIVER2_EARN_MONEY = PlayerPrefs.GetInt("DRIVER_2_EARN_MONEY");
DRIVER2_EARN_GOODS = PlayerPrefs.GetInt("DRIVER_2_EARN_GOODS");
DRIVER3_EARN_MONEY = PlayerPrefs.GetInt("DRIVER_3_EARN_MONEY");
DRIVER3_EARN_GOODS = PlayerPrefs.GetInt("DRIVER_3_EARN_GOODS");
DRIVER4_EARN_MONEY = PlayerPrefs.GetInt("DRIVER_4_EARN_MONEY");
DRIVER4_EARN_GOODS = PlayerPrefs.GetInt("DRIVER_4_EARN_GOODS");




// Letter flags are re-read on every call. After a new career, the in-memory copies go back to 0
// along with the keys.
STORY_1_SHOW  = PlayerPrefs.GetInt("STORY_1");
STORY_2_SHOW  = PlayerPrefs.GetInt("STORY_2");
STORY_3_SHOW  = PlayerPrefs.GetInt("STORY_3");
STORY_4_SHOW  = PlayerPrefs.GetInt("STORY_4");
STORY_5_SHOW  = PlayerPrefs.GetInt("STORY_5");
STORY_6_SHOW  = PlayerPrefs.GetInt("STORY_6");
STORY_7_SHOW  = PlayerPrefs.GetInt("STORY_7");
STORY_8_SHOW  = PlayerPrefs.GetInt("STORY_8");
STORY_9_SHOW  = PlayerPrefs.GetInt("STORY_9");
STORY_10_SHOW = PlayerPrefs.GetInt("STORY_10");
STORY_11_SHOW = PlayerPrefs.GetInt("STORY_11");
STORY_12_SHOW = PlayerPrefs.GetInt("STORY_12");
STORY_13_SHOW = PlayerPrefs.GetInt("STORY_13");
STORY_14_SHOW = PlayerPrefs.GetInt("STORY_14");
STORY_15_SHOW = PlayerPrefs.GetInt("STORY_15");
STORY_16_SHOW = PlayerPrefs.GetInt("STORY_16");
STORY_17_SHOW = PlayerPrefs.GetInt("STORY_17");
STORY_18_SHOW = PlayerPrefs.GetInt("STORY_18");
STORY_19_SHOW = PlayerPrefs.GetInt("STORY_19");
STORY_20_SHOW = PlayerPrefs.GetInt("STORY_20");




// Clock values saved on the previous load are all 0 in a fresh save. DateTime.Day is never 0, so
// the very first launch always counts as a new day and gets full energy and a daily bonus.
OLD_MINUTE = PlayerPrefs.GetInt("MINUTE");
OLD_HOUR = PlayerPrefs.GetInt("HOUR");
OLD_DAY = PlayerPrefs.GetInt("DAY");
CUR_MINUTE = System.DateTime.Now.Minute;
CUR_HOUR = System.DateTime.Now.Hour;
CUR_DAY = System.DateTime.Now.Day;
ENERGY_PLAYER = PlayerPrefs.GetInt("ENERGY");

// Only the day of the month is compared. Moving from the 5th to the 6th triggers the bonus, but
// moving from the 5th to the 5th of the next month does not.
if(CUR_DAY!=OLD_DAY)
{
DAILY_BONUS_ACTIVE=1;
}

// A new day refills energy to 100. On the same day, a later hour adds 60 and a minute more than 12
// past the old minute adds 20. For example, 10:05 then 11:30 gives +60 and +20 (30 > 17), which is
// then capped.
if (CUR_DAY != OLD_DAY)
        {
            ENERGY_PLAYER = 100;
		}
		else
		{
		
		if (CUR_HOUR >OLD_HOUR)
            {
                ENERGY_PLAYER += 60;
            }

            // This compares only the minute fields. Going from 10:50 to 11:02 gives the +60 hour
            // bonus but not the +20, because 2 is not greater than 62.
            if (CUR_MINUTE > (OLD_MINUTE + 12))
            {
                ENERGY_PLAYER += 20;
            }
		}

// Both bonuses can push energy past 100 (for example, 70 + 60 + 20 = 150), so it is clamped back
// to 100 here before saving.
if(ENERGY_PLAYER>100)
            {
            ENERGY_PLAYER=100;
            }

PlayerPrefs.SetInt("ENERGY", ENERGY_PLAYER);

// The current time is stored on every load. The next regeneration is therefore measured from this
// scene load, not from when energy was last spent.
PlayerPrefs.SetInt("HOUR", CUR_HOUR);
PlayerPrefs.SetInt("MINUTE", CUR_MINUTE);
PlayerPrefs.SetInt("DAY", CUR_DAY);



        // Remaining progress is read after all writes above, so a new career picks up the seeded
        // defaults. The weather tag starts as DAY until a delivery start rolls a new one.
        CONTINUE_ = PlayerPrefs.GetInt("CONTINUE");
        ALL_CARGOS = PlayerPrefs.GetInt("ALL_CARGOS");
        PLAYER_MONEY = PlayerPrefs.GetInt("MONEY");
        PLAYER_FUEL = PlayerPrefs.GetInt("FUEL");
        PLAYER_TIME = "DAY";
        PLAYER_LEVEL = PlayerPrefs.GetInt("LEVEL");
        PLAYER_XP = PlayerPrefs.GetInt("XP");

DRIVER1_ = PlayerPrefs.GetInt("DRIVER1_");
DRIVER2_ = PlayerPrefs.GetInt("DRIVER2_");
DRIVER3_ = PlayerPrefs.GetInt("DRIVER3_");
DRIVER4_ = PlayerPrefs.GetInt("DRIVER4_");

CAR2_BYUED = PlayerPrefs.GetInt("CAR2_BUYED");
CAR3_BYUED = PlayerPrefs.GetInt("CAR3_BUYED");
CAR4_BYUED = PlayerPrefs.GetInt("CAR4_BUYED");
CURRENT_CAR = PlayerPrefs.GetInt("CURRENT_CAR");


}

/// <summary>
/// Runs once per scene load. It loads the save, resets the menu selections, counts hired drivers,
/// greys the bases, and, if a delivery result is pending, rolls which hired driver reports and what
/// they earned.
/// </summary>
void Awake()
{
dostavka_slow=3f;
LOADING_SCREEN.SetActive(false);
// RESET_ALL must run first, because the driver flags, money and level used below come from it.
RESET_ALL();
DRIVER_DOXOD=0;
show_driver=1;
SELECT_BASE=1;
SELECT_CARGO=1;
REWARD_CARGO=0;
REWARD_MULTIPLIER=1;
BUSY_WIN=0;
// Clears a static flag on DIRT_ZONE whenever the menu loads.
DIRT_ZONE.GRAZZ=false;
SELECT_CAR=1;
LOW_FUEL_WARNING=0;




// Each hired driver adds one, so the total runs from 0 to 4 for the DRIVERS stat line.
if (DRIVER1_ != 0)
        {
DRIVERS_ALL+=1;
}
if (DRIVER2_ != 0)
        {
DRIVERS_ALL+=1;
}
if (DRIVER3_ != 0)
        {
DRIVERS_ALL+=1;
}
if (DRIVER4_ != 0)
        {
DRIVERS_ALL+=1;
}
{
// Bases 2 to 8 start grey and slightly transparent. Update repaints unlocked ones every frame, so
// this tint only stays on bases the player has not reached.
BASE2.GetComponent<SpriteRenderer>().color = new Color(0.6f,0.6f,0.6f,0.9f);

}

BASE3.GetComponent<SpriteRenderer>().color = new Color(0.6f,0.6f,0.6f,0.9f);
BASE4.GetComponent<SpriteRenderer>().color = new Color(0.6f,0.6f,0.6f,0.9f);
BASE5.GetComponent<SpriteRenderer>().color = new Color(0.6f,0.6f,0.6f,0.9f);
BASE6.GetComponent<SpriteRenderer>().color = new Color(0.6f,0.6f,0.6f,0.9f);
BASE7.GetComponent<SpriteRenderer>().color = new Color(0.6f,0.6f,0.6f,0.9f);
BASE8.GetComponent<SpriteRenderer>().color = new Color(0.6f,0.6f,0.6f,0.9f);

TARGET_PARTICLE.transform.position=BASE1.gameObject.transform.position;

// Driver reports are rolled only when MESSAGES_PRIORITET_1 is 1, the same flag that opens the
// delivery summary, so at most one report follows each summary.
if(MESSAGES_PRIORITET_1==1)
{

// Random.Range with int bounds excludes the upper value, so DRIVER_RAND is 1 to 4 and DRIVER_RAND2
// is 1 to 6, giving a one-in-six chance of a lost-cargo report.
DRIVER_RAND = Random.Range(1, 5);


DRIVER_RAND2 = Random.Range(1, 7);




// If the rolled driver is not hired, MESSAGES_PRIORITET_4 is 0 and no report appears this time.
// With one driver hired, a report appears on about a quarter of loads.
if( DRIVER_RAND==1)
{
if( DRIVER1_==1)
{
// The income ranges grow with the driver index: 1000–1599, 2000–2399, 2400–2799 and 2800–3199
// (upper bounds excluded by Random.Range).
DRIVER_DOXOD = Random.Range(1000,1600);
MESSAGES_PRIORITET_4=1;
}
else
{
MESSAGES_PRIORITET_4=0;
}
}

if( DRIVER_RAND==2)
{
if( DRIVER2_==1)
{
DRIVER_DOXOD = Random.Range(2000,2400);
MESSAGES_PRIORITET_4=1;
}
else
{
MESSAGES_PRIORITET_4=0;
}
}

if( DRIVER_RAND==3)
{
if( DRIVER3_==1)
{
DRIVER_DOXOD = Random.Range(2400,2800);
MESSAGES_PRIORITET_4=1;
}
else
{
MESSAGES_PRIORITET_4=0;
}
}

if( DRIVER_RAND==4)
{
if( DRIVER4_==1)
{
DRIVER_DOXOD = Random.Range(2800,3200);
MESSAGES_PRIORITET_4=1;
}
else
{
MESSAGES_PRIORITET_4=0;
}
}

}

}

/// <summary>
/// Runs every frame, top to bottom. It handles the daily bonus and staff window, base tints, the
/// delivery summary, driver and level-up popups, story letters, then cargo, garage and menu input.
/// Any click handler that returns skips everything below it for that frame, including the money
/// text and continue-button tint.
/// </summary>
void Update () 
{

// The daily-bonus display and its clicks are handled only while the career window is closed.
if (CARRER_WIN.activeInHierarchy == false)
		{

// The bonus window takes over the screen only when no letter, locked-base popup, staff window or
// garage is open. Setting MAIN_MENU_WIN inactive every frame keeps the main menu hidden beneath
// it.
if ((DAILY_BONUS_ACTIVE == 1) & (CARRER_WIN.activeInHierarchy == false) & (MESSAGES_PRIORITET_3 == 0) & (NOT_AVIABLE.activeInHierarchy == false) & (PERSONAL_WIN.activeInHierarchy == false) & (GARAGE_WIN.activeInHierarchy == false))
            {
                DAILY_BONUS.SetActive(true);
                MAIN_MENU_WIN.SetActive(false);

                

                // Once a reward has been drawn, the cover is hidden and the matching reveal object
                // is shown. Because this is repeated every frame, the reveal stays visible until
                // the window closes.
                if (DAILY_BONUS_RAND == 1)
                {
                    DAILY_HIDE.SetActive(false);
                    CHOOSE1.SetActive(true);
                }
                if (DAILY_BONUS_RAND == 2)
                {
                    DAILY_HIDE.SetActive(false);
                    CHOOSE2.SetActive(true);
                }
                if (DAILY_BONUS_RAND == 3)
                {
                    DAILY_HIDE.SetActive(false);
                    CHOOSE3.SetActive(true);
                }
                if (DAILY_BONUS_RAND == 4)
                {
                    DAILY_HIDE.SetActive(false);
                    CHOOSE4.SetActive(true);
                }


            }




// Click handling for the daily-bonus window. Physics.Raycast only hits active colliders, so these
// buttons respond only while the window is showing.
if (Input.GetMouseButtonUp(0))
            {

var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray,out hit))
                {
                

                // Collecting applies the drawn reward and saves it. If nothing has been drawn yet
                // (DAILY_BONUS_RAND is 0), the window still closes and gives nothing.
                if (hit.collider.gameObject == DAILY_BONUS_BACk)
                {
                    DAILY_BONUS_ACTIVE = 0;

                    if (DAILY_BONUS_RAND == 1)
                    {
                        
                        PLAYER_MONEY += 1000;
                    }
                    if (DAILY_BONUS_RAND == 2)
                    {
                       
                        PLAYER_FUEL = 100;
                    }
                    if (DAILY_BONUS_RAND == 3)
                    {
                       
                        PLAYER_XP += 50;
                    }
// At most one level is gained and the remainder is dropped. For example, 80 XP + 50 = 130, which
// becomes level +1 with 0 XP. MESSAGES_PRIORITET_2 then queues the level-up popup.
if (PLAYER_XP > 99)
                    {
                        MESSAGES_PRIORITET_2 = 1;
                        PLAYER_XP = 0;
                        PLAYER_LEVEL = PLAYER_LEVEL + 1;
                    }
                    // The level is capped at 25, and XP is zeroed whenever the level is 25 or
                    // higher, so a level-25 player always shows 0 XP.
                    if (PLAYER_LEVEL > 24)
                    {
                        PLAYER_XP = 0;
                        PLAYER_LEVEL = 25;
                    }
                    // Every field the bonus could change is written back together, whichever
                    // reward was drawn.
                    PlayerPrefs.SetInt("ENERGY", ENERGY_PLAYER);
                    PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                    PlayerPrefs.SetInt("XP", PLAYER_XP);
                    PlayerPrefs.SetInt("LEVEL", PLAYER_LEVEL);
                    PlayerPrefs.SetInt("FUEL", PLAYER_FUEL);


                    AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

                    

                    // Resetting both fields makes the bonus a one-shot for this load. Only a later
                    // RESET_ALL on a new day can set DAILY_BONUS_ACTIVE again.
                    DAILY_BONUS_RAND = 0;
                    DAILY_BONUS_ACTIVE = 0;
                    DAILY_BONUS.SetActive(false);
                    PC.enabled=false;
                    
                }
               


                // All three pick buttons do the same thing: Random.Range(1, 4) yields 1, 2 or 3,
                // the effect and sound start, and the next frame reveals the matching reward.
                if (hit.collider.gameObject == DAYLY_1)
                {
                    DAILY_SHOW.SetActive(true);
                    PC.enabled=true;
                    AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                    DAILY_BONUS_RAND = Random.Range(1, 4);

                }

                if (hit.collider.gameObject == DAYLY_2)
                {
                    DAILY_SHOW.SetActive(true);
                    PC.enabled=true;
                    AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                    DAILY_BONUS_RAND = Random.Range(1, 4);

                }

                if (hit.collider.gameObject == DAYLY_3)
                {
                    DAILY_SHOW.SetActive(true);
                    PC.enabled=true;
                    AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                    DAILY_BONUS_RAND = Random.Range(1, 4);
                }
                }
            }






}
// Staff window: each frame it shows the card for show_driver, fills in the stats of a hired driver
// or the hire button of an unhired one, and handles the arrows and hiring clicks.
if (PERSONAL_WIN.activeInHierarchy == true)
        {
// Only the selected driver's model is active. A hired driver gets the stats panel; an unhired one
// gets the hire button instead.
if (show_driver == 1)
            {
                DRIVER_1.SetActive(true);
                DRIVER_2.SetActive(false);
                DRIVER_3.SetActive(false);
                DRIVER_4.SetActive(false);
                if (DRIVER1_ == 1)
                {
                // The earnings text is rebuilt every frame from the in-memory totals, so a
                // just-confirmed driver payout appears immediately.
                EARN_MONEY.GetComponent<TextMesh>().text = "total earned:                      " + DRIVER1_EARN_MONEY + " RUB";
                EARN_GOODS.GetComponent<TextMesh>().text = "delivered goods:                       " + DRIVER1_EARN_GOODS;


                    DRIVER_INFO.SetActive(true);
                    HIRE_DRIVER.SetActive(false);

                }
                else
                {

                DRIVER_INFO.SetActive(false);
// Alpha 0.5 dims the hire button when money is under the comparison value. The actual hire check
// below is evaluated separately on click.
if (PLAYER_MONEY < 9999)
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
                    }
                    else
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
                    }
                    HIRE_DRIVER.SetActive(true);

                }
                
            }

if (show_driver == 2)
            {
                DRIVER_1.SetActive(false);
                DRIVER_2.SetActive(true);
                DRIVER_3.SetActive(false);
                DRIVER_4.SetActive(false);
                if (DRIVER2_ == 1)
                {
                EARN_MONEY.GetComponent<TextMesh>().text = "total earned:                      " + DRIVER2_EARN_MONEY + " RUB";
                EARN_GOODS.GetComponent<TextMesh>().text = "delivered goods:                       " + DRIVER2_EARN_GOODS;


                    DRIVER_INFO.SetActive(true);
                    HIRE_DRIVER.SetActive(false);
                }
                else
                {

                DRIVER_INFO.SetActive(false);
if (PLAYER_MONEY < 13999)
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
                    }
                    else
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
                    }
                    HIRE_DRIVER.SetActive(true);

                }

                
            }
if (show_driver == 3)
            {
                DRIVER_1.SetActive(false);
                DRIVER_2.SetActive(false);
                DRIVER_3.SetActive(true);
                DRIVER_4.SetActive(false);
                if (DRIVER3_ == 1)
                {
                EARN_MONEY.GetComponent<TextMesh>().text = "total earned:                      " + DRIVER3_EARN_MONEY + " RUB";
                EARN_GOODS.GetComponent<TextMesh>().text = "delivered goods:                       " + DRIVER3_EARN_GOODS;

                    DRIVER_INFO.SetActive(true);
                    HIRE_DRIVER.SetActive(false);
                }
                else
                {

                DRIVER_INFO.SetActive(false);
if (PLAYER_MONEY < 17999)
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
                    }
                    else
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
                    }
                    HIRE_DRIVER.SetActive(true);

                }

                
            }
if (show_driver == 4)
            {
                DRIVER_1.SetActive(false);
                DRIVER_2.SetActive(false);
                DRIVER_3.SetActive(false);
                DRIVER_4.SetActive(true);
                if (DRIVER4_ == 1)
                {
                EARN_MONEY.GetComponent<TextMesh>().text = "total earned:                      " + DRIVER4_EARN_MONEY + " RUB";
                EARN_GOODS.GetComponent<TextMesh>().text = "delivered goods:                       " + DRIVER4_EARN_GOODS;

                    DRIVER_INFO.SetActive(true);
                    HIRE_DRIVER.SetActive(false);
                }
                else
                {
                DRIVER_INFO.SetActive(false);
if (PLAYER_MONEY < 19999)
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
                    }
                    else
                    {
                        HIRE_DRIVER.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
                    }
                    HIRE_DRIVER.SetActive(true);

                }

            }

        // Clicks inside the staff window: arrow navigation and hiring.
        if (Input.GetMouseButtonUp(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray,out hit))
                {


                    // The arrows keep show_driver between 1 and 4. Pressing past either end does
                    // nothing.
                    if ((hit.collider.gameObject == PERSONAL_RIGHT) & (show_driver < 4))
                    {
                        show_driver = show_driver + 1;
                    }
                    if ((hit.collider.gameObject == PERSONAL_LEFT) & (show_driver > 1))
                    {
                        show_driver = show_driver - 1;
                    }

                    // Hiring driver 1 needs the flag still 0 and more than 9999 money, then costs
                    // 10000. Drivers 2, 3 and 4 follow the same pattern at 14000, 18000 and 20000.
                    // Both the flag and the new money are saved at once.
                    if ((hit.collider.gameObject == HIRE_DRIVER) & (show_driver == 1) & (DRIVER1_ == 0) & (PLAYER_MONEY > 9999))
                    {

                        AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                        PLAYER_MONEY -= 10000;

                        PlayerPrefs.SetInt("DRIVER1_", 1);
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER1_ = 1;
                        DRIVERS_ALL += 1;
                        // Returning here ends this frame's Update, so the same click is not
                        // matched again by the later raycast blocks.
                        return;
                    }
                    if ((hit.collider.gameObject == HIRE_DRIVER) & (show_driver == 2) & (DRIVER2_ == 0) & (PLAYER_MONEY > 13999))
                    {

                        AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                        PLAYER_MONEY -= 14000;

                        PlayerPrefs.SetInt("DRIVER2_", 1);
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER2_ = 1;
                        DRIVERS_ALL += 1;

                        return;
                    }
                    if ((hit.collider.gameObject == HIRE_DRIVER) & (show_driver == 3) & (DRIVER3_ == 0) & (PLAYER_MONEY > 17999))
                    {

                        AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                        PLAYER_MONEY -= 18000;

                        PlayerPrefs.SetInt("DRIVER3_", 1);
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER3_ = 1;
                        DRIVERS_ALL += 1;
                        return;
                    }
                    if ((hit.collider.gameObject == HIRE_DRIVER) & (show_driver == 4) & (DRIVER4_ == 0) & (PLAYER_MONEY > 19999))
                    {

                        AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                        PLAYER_MONEY -= 20000;

                        PlayerPrefs.SetInt("DRIVER4_", 1);
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER4_ = 1;
                        DRIVERS_ALL += 1;

                        return;
                    }
                }
            }








        }

// The level thresholds (above 2, 5, 8, …, 20) match the locks in the base click handlers (below 3,
// 6, 9, …, 21). A base turns blue exactly when it becomes selectable.
if (PLAYER_LEVEL > 2)
            {
               BASE2.GetComponent<SpriteRenderer>().color=new Color(0.08f,0.75f,0.95f,1f);
                
            }

            if (PLAYER_LEVEL > 5)
            {
              BASE3.GetComponent<SpriteRenderer>().color=new Color(0.08f,0.75f,0.95f,1f);
            }
            if (PLAYER_LEVEL > 8)
            {
               BASE4.GetComponent<SpriteRenderer>().color=new Color(0.08f,0.75f,0.95f,1f);
            }
            if (PLAYER_LEVEL > 11)
            {
               BASE5.GetComponent<SpriteRenderer>().color=new Color(0.08f,0.75f,0.95f,1f);
            }
            if (PLAYER_LEVEL > 14)
            {
               BASE6.GetComponent<SpriteRenderer>().color=new Color(0.08f,0.75f,0.95f,1f);
            }
            if (PLAYER_LEVEL > 17)
            {
               BASE7.GetComponent<SpriteRenderer>().color=new Color(0.08f,0.75f,0.95f,1f);
            }
            if (PLAYER_LEVEL > 20)
            {
              BASE8.GetComponent<SpriteRenderer>().color=new Color(0.08f,0.75f,0.95f,1f);
            }

           
		
// While a delivery result is pending, the summary replaces the career screen every frame and its
// texts and totals are recomputed from TIME_, GAME and the F_ fields.
if (MESSAGES_PRIORITET_1 == 1)
        {
            CARRER_WIN.SetActive(false);
            DOSTAVKA_WIN.SetActive(true);

            DOSTAVKA_CARGO_NAME.GetComponent<TextMesh>().text = F_CARGO_NAME;
            
                      

            // Minutes under 1 get a leading zero and seconds under 10 get one too. So 0:07 shows
            // "[ 00 : 07 ]" and 12:05 shows "[ 12 : 05 ]", but minutes 1 to 9 show a single digit,
            // as in "[ 5 : 30 ]".
            if (TIME_.MINUTE < 1)
            {
                if (TIME_.SECOND > 9)
                {
                    DOSTAVKA_TRAVEL_TIME.GetComponent<TextMesh>().text = "ROAD time:      [ 0" + TIME_.MINUTE + " : " + TIME_.SECOND + " ]              ";
                }
                else
                {
                    DOSTAVKA_TRAVEL_TIME.GetComponent<TextMesh>().text = "ROAD time:      [ 0" + TIME_.MINUTE + " : 0" + TIME_.SECOND + " ]              ";
                }
                
            }
            else
            {
                if (TIME_.SECOND > 9)
                {
                    DOSTAVKA_TRAVEL_TIME.GetComponent<TextMesh>().text = "ROAD time:      [ " + TIME_.MINUTE + " : " + TIME_.SECOND + " ]              ";
                }
                else
                {
                    DOSTAVKA_TRAVEL_TIME.GetComponent<TextMesh>().text = "ROAD time:      [ " + TIME_.MINUTE + " : 0" + TIME_.SECOND + " ]              ";
                }
                
            }


            // Integer division truncates: 3 minutes gives 30/4 = 7, and 10 minutes gives 25.
            TRAVEl_XP_ADD = (TIME_.MINUTE * 10) / 4; // 1 xp за 24 сек
            // Trips longer than 10 minutes jump to a flat 50. For example, 11 minutes gives 50
            // instead of 27.
            if (TIME_.MINUTE > 10)
            {
                TRAVEl_XP_ADD = 50;
            }
            DOSTAVKA_TRAVEL_TIME_XP.GetComponent<TextMesh>().text = "+" + TRAVEl_XP_ADD + " XP";

            DOSTAVKA_MONEY.GetComponent<TextMesh>().text = "" + F_REWARD_CARGO + " RUB";
            // GAME.FASTER_MODE 0 means no express delivery was taken, so "NO" is shown instead of
            // the bonus amount.
            if (GAME.FASTER_MODE == 0)
            {
                DOSTAVKA_EXPRESS.GetComponent<TextMesh>().text = "   NO";

            }
            else
            {
                DOSTAVKA_EXPRESS.GetComponent<TextMesh>().text = "" + F_REWARD_FASTER_CARGO + " RUB";

            }
            // The second XP line is double the travel XP, so the total is three times it. For
            // example, 4 minutes gives 10 + 20 = 30 XP.
            XP_ADD = TRAVEl_XP_ADD * 2;
            DOSTAVKA_XP.GetComponent<TextMesh>().text = "+" + XP_ADD + " XP";

            // When cargo was lost, the money total becomes the penalty and turns red;
            // DOSTAVKA_BACK later subtracts it instead of adding it. XP is granted either way.
            if (GAME.CARGO_LOST != 0)
            {
                DOSTAVKA_NEYSTOYKA.SetActive(true);
                DOSTAVKA_NEYSTOYKA_TEXt.GetComponent<TextMesh>().text = "" + F_NEUSTOYKA + " RUB";
                DOSTAVKA_TOTAL_MONEY.GetComponent<TextMesh>().color = new Color(1f, 0, 0, 1f);
                TOTAL_XP = TRAVEl_XP_ADD + XP_ADD;
                TOTAL_MONEY = F_NEUSTOYKA;
            }
            else
            {
                // On success, the total money is the base reward plus the express bonus. The
                // penalty text is still filled in, but its row is hidden.
                TOTAL_MONEY = F_REWARD_CARGO + F_REWARD_FASTER_CARGO;
                TOTAL_XP = TRAVEl_XP_ADD + XP_ADD; GOOD_QUALITY.SetActive(true);
                DOSTAVKA_NEYSTOYKA.SetActive(false);
                DOSTAVKA_NEYSTOYKA_TEXt.GetComponent<TextMesh>().text = "" + F_NEUSTOYKA + " RUB";
            }

            

            
            
            DOSTAVKA_TOTAL_MONEY.GetComponent<TextMesh>().text = "" + TOTAL_MONEY + " RUB";
            DOSTAVKA_TOTAL_XP.GetComponent<TextMesh>().text = "+" + TOTAL_XP + " XP";
        }
        else
        {
            MESSAGES_PRIORITET_1 = 0;
            // The main menu is shown only when no window, popup or pending flag is active. This is
            // what brings it back after any popup closes.
            if (!CARRER_WIN.activeInHierarchy & MESSAGES_PRIORITET_3 == 0 & !GARAGE_WIN.activeInHierarchy 
            & !PERSONAL_WIN.activeInHierarchy & BUSY_WIN == 0 & !NEW_LEVEL_XP.activeInHierarchy 
            & MESSAGES_PRIORITET_4 == 0 & !DAILY_BONUS.activeInHierarchy & MESSAGES_PRIORITET_2 == 0 
            & !OPTIONS_WIN.activeInHierarchy)
            {
                MAIN_MENU_WIN.SetActive(true);
            }
            // The options window hides the main menu each frame while it is open.
            if (OPTIONS_WIN.activeInHierarchy)
            {
            MAIN_MENU_WIN.SetActive(false);
            }
        }
        // Driver 1's report opens once no delivery summary or letter is pending. The checks on its
        // own popups stop it from re-rolling the penalty every frame. Of the four driver blocks,
        // only this one also waits for the daily-bonus window to close.
        if (MESSAGES_PRIORITET_1 == 0 & MESSAGES_PRIORITET_1 == 0 & DRIVER_RAND == 1 & MESSAGES_PRIORITET_3 == 0 & MESSAGES_PRIORITET_4 == 1 
        & !DRIVER1_LOST.activeInHierarchy & !DRIVER1_CARGO.activeInHierarchy & !DAILY_BONUS.activeInHierarchy)
        {
            
            // A roll of 1 means the cargo was lost: the income is dropped to 0 and a penalty is
            // drawn. It is taken from money only when the player presses the popup's OK.
            if (DRIVER_RAND2 == 1)
            {
                DRIVER1_LOST.SetActive(true);
                AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                DRIVER_DOXOD = 0;

                // Penalty ranges grow with the driver index: 200–399, 500–599, 700–799 and
                // 900–999.
                PENALTY_DRIVER = Random.Range(200,400);
                DRIVER1_DOXOD.GetComponent<TextMesh>().text = "PENALTY: " + PENALTY_DRIVER + " RUB";
                BUSY_WIN = 1;
                CARRER_WIN.SetActive(false);

            }
            else
            {
                
                // Successful run: the popup shows the income rolled in Awake. The money is added
                // only when the popup's OK is pressed.
                AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                CARRER_WIN.SetActive(false);
                BUSY_WIN = 1;
                DRIVER1_DOXOD.GetComponent<TextMesh>().text = "TOTAL Earned: " + DRIVER_DOXOD + " RUB";
                DRIVER1_CARGO.SetActive(true);
            }
            
        }
if (MESSAGES_PRIORITET_1 == 0 & MESSAGES_PRIORITET_1 == 0 & DRIVER_RAND == 2 & MESSAGES_PRIORITET_3 == 0 & MESSAGES_PRIORITET_4 == 1 
        & !DRIVER2_LOST.activeInHierarchy & !DRIVER2_CARGO.activeInHierarchy)
        {
            
            if (DRIVER_RAND2 == 1)
            {
                DRIVER2_LOST.SetActive(true);
                AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                DRIVER_DOXOD = 0;
                PENALTY_DRIVER = Random.Range(500,600);
                DRIVER2_DOXOD.GetComponent<TextMesh>().text = "PENALTY: " + PENALTY_DRIVER + " RUB";
                BUSY_WIN = 1;
                CARRER_WIN.SetActive(false);

            }
            else
            {
               
                AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                CARRER_WIN.SetActive(false);
                BUSY_WIN = 1;
                DRIVER2_DOXOD.GetComponent<TextMesh>().text = "TOTAL Earned: " + DRIVER_DOXOD + " RUB";
                DRIVER2_CARGO.SetActive(true);
            }
            
        }
if (MESSAGES_PRIORITET_1 == 0 & MESSAGES_PRIORITET_1 == 0 & DRIVER_RAND == 3 & MESSAGES_PRIORITET_3 == 0 & MESSAGES_PRIORITET_4 == 1 
        & !DRIVER3_LOST.activeInHierarchy & !DRIVER3_CARGO.activeInHierarchy)
        {
            
            if (DRIVER_RAND2 == 1)
            {
                DRIVER3_LOST.SetActive(true);
                AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                DRIVER_DOXOD = 0;
                PENALTY_DRIVER = Random.Range(700,800);
                DRIVER3_DOXOD.GetComponent<TextMesh>().text = "PENALTY: " + PENALTY_DRIVER + " RUB";
                BUSY_WIN = 1;
                CARRER_WIN.SetActive(false);

            }
            else
            {
                
                AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                CARRER_WIN.SetActive(false);
                BUSY_WIN = 1;
                DRIVER3_DOXOD.GetComponent<TextMesh>().text = "TOTAL Earned: " + DRIVER_DOXOD + " RUB";
                DRIVER3_CARGO.SetActive(true);
            }
            
        }
if (MESSAGES_PRIORITET_1 == 0 & MESSAGES_PRIORITET_1 == 0 & DRIVER_RAND == 4 & MESSAGES_PRIORITET_3 == 0 & MESSAGES_PRIORITET_4 == 1 
        & !DRIVER4_LOST.activeInHierarchy & !DRIVER4_CARGO.activeInHierarchy)
        {
            
            if (DRIVER_RAND2 == 1)
            {
                DRIVER4_LOST.SetActive(true);
                AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                DRIVER_DOXOD = 0;
                PENALTY_DRIVER = Random.Range(900,1000);
                DRIVER4_DOXOD.GetComponent<TextMesh>().text = "PENALTY: " + PENALTY_DRIVER + " RUB";
                BUSY_WIN = 1;
                CARRER_WIN.SetActive(false);

            }
            else
            {

                AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
                CARRER_WIN.SetActive(false);
                BUSY_WIN = 1;
                DRIVER4_DOXOD.GetComponent<TextMesh>().text = "TOTAL Earned: " + DRIVER_DOXOD + " RUB";
                DRIVER4_CARGO.SetActive(true);
            }
            
        }

// The level-up popup waits until the delivery summary and daily-bonus window are gone, so a level
// gained from either one is announced after it closes.
if ((MESSAGES_PRIORITET_2 == 1) & (MESSAGES_PRIORITET_1 == 0) & !NEW_LEVEL_XP.activeInHierarchy & !DAILY_BONUS.activeInHierarchy)
        {
            NEW_LEVEL_XP.SetActive(true);
            AudioSource.PlayClipAtPoint(NEW_LVL, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
        }

// Letters are checked in order. The first one whose condition holds sets BUSY_WIN and hides the
// career window, which makes every later check fail this frame, so only one letter opens at a
// time. Letter 1 has no extra condition and opens the first time the career window is shown.
if ((STORY_1_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy)
        {
            STORY_MESSAGE1.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_1_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }

        // Level-triggered letters use exact equality. A letter fires only if the career window is
        // opened while the level equals that value; after a later level-up it can no longer
        // appear.
        if ((STORY_2_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 2))
        {
            STORY_MESSAGE2.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_2_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_3_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 5))
        {
            STORY_MESSAGE3.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_3_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_4_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 8))
        {
            STORY_MESSAGE4.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_4_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_5_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 10))
        {
            STORY_MESSAGE5.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_5_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        // Letters 6 and 16 share level 15. Letter 6 opens first, and letter 16 follows once letter
        // 6 is dismissed with the career window showing again.
        if ((STORY_6_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 15))
        {
            STORY_MESSAGE6.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_6_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_7_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 20))
        {
            STORY_MESSAGE7.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_7_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_8_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 25))
        {
            STORY_MESSAGE8.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_8_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }

        // Letter 9 waits for an external finish flag on CHECK_FINISH to be non-zero.
        if ((STORY_9_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (CHECK_FINISH.FINISH_CARGO != 0))
        {
            STORY_MESSAGE9.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_9_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        
        // Letters 10 to 13 open once the matching driver has been hired.
        if ((STORY_10_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (DRIVER1_ != 0))
        {
            STORY_MESSAGE10.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_10_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
         if ((STORY_11_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (DRIVER2_ != 0))
        {
            STORY_MESSAGE11.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_11_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_12_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (DRIVER3_ != 0))
        {
            STORY_MESSAGE12.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_12_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_13_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (DRIVER4_ != 0))
        {
            STORY_MESSAGE13.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_13_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }

        if ((STORY_14_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 6))
        {
            STORY_MESSAGE14.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_14_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_15_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 12))
        {
            STORY_MESSAGE15.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_15_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_16_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 15))
        {
            STORY_MESSAGE16.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_16_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_17_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (PLAYER_LEVEL == 21))
        {
            STORY_MESSAGE17.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_17_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }

        // Letters 18 to 20 open once trucks 2, 3 and 4 have been bought.
        if ((STORY_18_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (CAR2_BYUED != 0))
        {
            STORY_MESSAGE18.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_18_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_19_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (CAR3_BYUED != 0))
        {
            STORY_MESSAGE19.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_19_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
        if ((STORY_20_SHOW == 0) & (CARRER_WIN.activeInHierarchy == true) & (BUSY_WIN == 0) & (MESSAGES_PRIORITET_2 == 0) 
        & (MESSAGES_PRIORITET_1 == 0) & (MESSAGES_PRIORITET_3 == 0) & !DAILY_BONUS.activeInHierarchy & (CAR4_BYUED != 0))
        {
            STORY_MESSAGE20.SetActive(true);
            AudioSource.PlayClipAtPoint(LETTER, Camera.main.transform.position);
            CARRER_WIN.SetActive(false);
            BUSY_WIN = 1;
            STORY_20_SHOW = 1;
            MESSAGES_PRIORITET_3 = 1;
        }
// Dismiss buttons for letters, the level-up popup, driver reports and the delivery summary. Each
// one clears its own flag, reopens the career window, releases BUSY_WIN and returns.
if (Input.GetMouseButtonUp(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray,out hit))
                {
// Pressing OK is what makes a letter permanent. The key is written here, which is why the
// in-memory flag alone does not survive a restart.
if (hit.collider.gameObject == STORY_MESSAGE1_OK)
                    {
                        PlayerPrefs.SetInt("STORY_1", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE1.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE2_OK)
                    {
                        PlayerPrefs.SetInt("STORY_2", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE2.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE3_OK)
                    {
                        PlayerPrefs.SetInt("STORY_3", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE3.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE4_OK)
                    {
                        PlayerPrefs.SetInt("STORY_4", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE4.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE5_OK)
                    {
                        PlayerPrefs.SetInt("STORY_5", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE5.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE6_OK)
                    {
                        PlayerPrefs.SetInt("STORY_6", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE6.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE7_OK)
                    {
                        PlayerPrefs.SetInt("STORY_7", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE7.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE8_OK)
                    {
                        PlayerPrefs.SetInt("STORY_8", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE8.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE9_OK)
                    {
                        PlayerPrefs.SetInt("STORY_9", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE9.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE10_OK)
                    {
                        PlayerPrefs.SetInt("STORY_10", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE10.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE11_OK)
                    {
                        PlayerPrefs.SetInt("STORY_11", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE11.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE12_OK)
                    {
                        PlayerPrefs.SetInt("STORY_12", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE12.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE13_OK)
                    {
                        PlayerPrefs.SetInt("STORY_13", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE13.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE14_OK)
                    {
                        PlayerPrefs.SetInt("STORY_14", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE14.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE15_OK)
                    {
                        PlayerPrefs.SetInt("STORY_15", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE15.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE16_OK)
                    {
                        PlayerPrefs.SetInt("STORY_16", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE16.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE17_OK)
                    {
                        PlayerPrefs.SetInt("STORY_17", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE17.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE18_OK)
                    {
                        PlayerPrefs.SetInt("STORY_18", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE18.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE19_OK)
                    {
                        PlayerPrefs.SetInt("STORY_19", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE19.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }
                    
if (hit.collider.gameObject == STORY_MESSAGE20_OK)
                    {
                        PlayerPrefs.SetInt("STORY_20", 1);
                    
                    MESSAGES_PRIORITET_3 = 0;
                    CARRER_WIN.SetActive(true);
                    STORY_MESSAGE20.SetActive(false);
                    BUSY_WIN = 0;
                        return;
                    }




                    // Clearing MESSAGES_PRIORITET_2 stops Update from reopening the level-up
                    // popup.
                    if (hit.collider.gameObject == NEW_LEVEL_XP_OK)
                    {
                        MESSAGES_PRIORITET_2 = 0;
                        CARRER_WIN.SetActive(true);
                        NEW_LEVEL_XP.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }

                    // The penalty is subtracted and saved without a lower bound, so money can drop
                    // below zero. Clearing MESSAGES_PRIORITET_4 ends the report for this load.
                    if (hit.collider.gameObject == DRIVER1_LOST_OK)
                    {
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY -= PENALTY_DRIVER;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER1_LOST.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }
                    if (hit.collider.gameObject == DRIVER2_LOST_OK)
                    {
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY -= PENALTY_DRIVER;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER2_LOST.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }
                    if (hit.collider.gameObject == DRIVER3_LOST_OK)
                    {
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY -= PENALTY_DRIVER;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER3_LOST.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }
                    if (hit.collider.gameObject == DRIVER4_LOST_OK)
                    {
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY -= PENALTY_DRIVER;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER4_LOST.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }

                    // The income is added to both the driver's lifetime totals and the player's
                    // money, and each is saved. The deliveries counter goes up by one per
                    // confirmed run.
                    if (hit.collider.gameObject == DRIVER1_CARGO_OK)
                    {
                        

                        DRIVER1_EARN_MONEY = DRIVER1_EARN_MONEY + DRIVER_DOXOD;
                        DRIVER1_EARN_GOODS = DRIVER1_EARN_GOODS + 1;

                        PlayerPrefs.SetInt("DRIVER_1_EARN_MONEY", DRIVER1_EARN_MONEY);
                        PlayerPrefs.SetInt("DRIVER_1_EARN_GOODS", DRIVER1_EARN_GOODS);

                        
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY += DRIVER_DOXOD;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER1_CARGO.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }
                    if (hit.collider.gameObject == DRIVER2_CARGO_OK)
                    {
                        DRIVER2_EARN_MONEY = DRIVER2_EARN_MONEY + DRIVER_DOXOD;
                        DRIVER2_EARN_GOODS = DRIVER2_EARN_GOODS + 1;

                        PlayerPrefs.SetInt("DRIVER_2_EARN_MONEY", DRIVER2_EARN_MONEY);
                        PlayerPrefs.SetInt("DRIVER_2_EARN_GOODS", DRIVER2_EARN_GOODS);

                        
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY += DRIVER_DOXOD;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER2_CARGO.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }
                    if (hit.collider.gameObject == DRIVER3_CARGO_OK)
                    {
                        DRIVER3_EARN_MONEY = DRIVER3_EARN_MONEY + DRIVER_DOXOD;
                        DRIVER3_EARN_GOODS = DRIVER3_EARN_GOODS + 1;
                        
                        PlayerPrefs.SetInt("DRIVER_3_EARN_MONEY", DRIVER3_EARN_MONEY);
                        PlayerPrefs.SetInt("DRIVER_3_EARN_GOODS", DRIVER3_EARN_GOODS);

                        
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY += DRIVER_DOXOD;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER3_CARGO.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }
                    if (hit.collider.gameObject == DRIVER4_CARGO_OK)
                    {
                        DRIVER4_EARN_MONEY = DRIVER4_EARN_MONEY + DRIVER_DOXOD;
                        DRIVER4_EARN_GOODS = DRIVER4_EARN_GOODS + 1;

                        PlayerPrefs.SetInt("DRIVER_4_EARN_MONEY", DRIVER4_EARN_MONEY);
                        PlayerPrefs.SetInt("DRIVER_4_EARN_GOODS", DRIVER4_EARN_GOODS);

                        
                        MESSAGES_PRIORITET_4 = 0;
                        CARRER_WIN.SetActive(true);
                        PLAYER_MONEY += DRIVER_DOXOD;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        DRIVER4_CARGO.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }


                    // Applying the delivery result: money is added or subtracted, the delivery
                    // count and XP go up, the level-up rule is applied, and all progress keys are
                    // saved. The summary then closes and the career window reopens.
                    if (hit.collider.gameObject == DOSTAVKA_BACK)
                    {
						
						SHOW_ADS=1;

                       GOOD_QUALITY.SetActive(false);

                       // GAME.CARGO_LOST is checked again here rather than relying on the sign of
                       // TOTAL_MONEY, because the penalty is stored as a positive amount.
                       if (GAME.CARGO_LOST == 0)
                        {
                            PLAYER_MONEY += TOTAL_MONEY;
                        }
                        else
                        {
                            PLAYER_MONEY -= TOTAL_MONEY;
                        }
                        // The delivery counter goes up even when the cargo was lost.
                        ALL_CARGOS++;
                        F_REWARD_FASTER_CARGO = 0;
                        PLAYER_XP += TOTAL_XP;

						

                        // Same level rule as the daily bonus. For example, 60 + 90 = 150 XP gives
                        // level +1 with 0 XP, and at most one level is gained per delivery.
                        if (PLAYER_XP > 99)
                        {
                            MESSAGES_PRIORITET_2 = 1;
                            PLAYER_XP = 0;
                            PLAYER_LEVEL = PLAYER_LEVEL + 1;
                        }
                        if (PLAYER_LEVEL > 24)
                        {
                            PLAYER_XP = 0;
                            PLAYER_LEVEL = 25;
                        }
                        PlayerPrefs.SetInt("ENERGY", ENERGY_PLAYER);
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        PlayerPrefs.SetInt("XP", PLAYER_XP);
                        PlayerPrefs.SetInt("LEVEL", PLAYER_LEVEL);
                        PlayerPrefs.SetInt("FUEL", PLAYER_FUEL);
                        PlayerPrefs.SetInt("ALL_CARGOS", ALL_CARGOS);
                        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
                        MESSAGES_PRIORITET_1 = 0;
                        DOSTAVKA_WIN.SetActive(false);
                        MAIN_MENU_WIN.SetActive(false);
                        CARRER_WIN.SetActive(true);
                        return;
                    }
                }
            }

// The start button is dimmed while the selected cargo is locked or energy is below 20. The start
// click below uses the same two tests.
if (CARGO_CLOSED.activeInHierarchy || ENERGY_PLAYER < 20)
        {
            CARRER_START_GAME.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
        }
        else
        {
            CARRER_START_GAME.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
        }

// Entering low fuel (under 30) raises the warning once. A dismissed warning (-1) stays dismissed
// until fuel is back at 30 or more, which resets it to 0.
if (PLAYER_FUEL < 30)
        {
            if (LOW_FUEL_WARNING == 0)
            {
                LOW_FUEL_WARNING = 1;
            }
        }
        else
        {
            LOW_FUEL_WARNING = 0;
        }

// Drains the refuel cooldown at 10 per second. A full 10 takes about one second to fall below the
// 0.2 purchase threshold.
if (FILLED > 0)
        {
            FILLED -= Time.deltaTime * 10;
        }

// The "current truck" label is shown only when the garage is viewing the active truck, and for
// trucks 2 to 4 only if that truck is owned.
CURRENT_CAR_TEXt.SetActive(false);
if (CURRENT_CAR == 1 & SELECT_CAR == 1)
        {
            CURRENT_CAR_TEXt.SetActive(true);
        }
        if (CURRENT_CAR == 2 &  SELECT_CAR == 2 & CAR2_BYUED == 1)
        {
            CURRENT_CAR_TEXt.SetActive(true);
        }
        if (CURRENT_CAR == 3 & SELECT_CAR == 3 & CAR3_BYUED == 1)
        {
            CURRENT_CAR_TEXt.SetActive(true);
        }
        if (CURRENT_CAR == 4 & SELECT_CAR == 4 & CAR4_BYUED == 1)
        {
            CURRENT_CAR_TEXt.SetActive(true);
        }

// Publishes the selected cargo's reward to GAME every frame, truncated to int.
GAME.REWARD_TEXT = ((int)REWARD_CARGO);

        // All previews are hidden first, so exactly one cargo model is visible after the
        // SELECT_CARGO branch below.
        CARGO_1.SetActive(false);
        CARGO_2.SetActive(false);
        CARGO_3.SetActive(false);
        CARGO_4.SetActive(false);
        CARGO_5.SetActive(false);
        CARGO_6.SetActive(false);
        CARGO_7.SetActive(false);
        CARGO_8.SetActive(false);
        CARGO_9.SetActive(false);
        CARGO_10.SetActive(false);
        CARGO_11.SetActive(false);
        CARGO_12.SetActive(false);
        CARGO_13.SetActive(false);
        CARGO_14.SetActive(false);
        CARGO_15.SetActive(false);
        CARGO_16.SetActive(false);
        CARGO_17.SetActive(false);
        CARGO_18.SetActive(false);
        CARGO_19.SetActive(false);
        CARGO_20.SetActive(false);
        CARGO_21.SetActive(false);
        CARGO_22.SetActive(false);
        CARGO_23.SetActive(false);
        CARGO_24.SetActive(false);
        CARGO_25.SetActive(false);



        // Cargo 1 is never locked. Each later cargo n is locked below level n, with the name and
        // reward replaced by the lock overlay.
        if (SELECT_CARGO == 1)
        {
            CARGO_1.SetActive(true);
            CARGO_NAME.SetActive(true);
            CARGO_REWARD.SetActive(true);
            CARGO_CLOSED.SetActive(false);
            REWARD_CARGO = 500 * REWARD_MULTIPLIER;
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:       CRATE";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
        if (SELECT_CARGO == 2)
        {                              
            if (PLAYER_LEVEL < 2)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 2 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            // The reward is computed even when the cargo is locked, so GAME.REWARD_TEXT always
            // follows the selection. For example, at a base with multiplier 1.5 this cargo pays
            // 800 × 1.5 = 1200.
            REWARD_CARGO = 800 * REWARD_MULTIPLIER;
            CARGO_2.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:      CONTAINER";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 3)
        {                               
            if (PLAYER_LEVEL < 3)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 3 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 1000 * REWARD_MULTIPLIER;
            CARGO_3.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:        ROCKS";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 4)
        {                               
            if (PLAYER_LEVEL < 4)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 4 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 1200 * REWARD_MULTIPLIER;
            CARGO_4.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:      PAPER BOX";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 5)
        {                             
            if (PLAYER_LEVEL < 5)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 5 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 1500 * REWARD_MULTIPLIER;
            CARGO_5.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:      CAR TIRES";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 6)
        {                               
            if (PLAYER_LEVEL < 6)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 6 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 1600 * REWARD_MULTIPLIER;
            CARGO_6.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:        FENCES";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 7)
        {                               
            if (PLAYER_LEVEL < 7)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 7 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 1850 * REWARD_MULTIPLIER;
            CARGO_7.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:   Traffic BArrels";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 8)
        {                              
            if (PLAYER_LEVEL < 8)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 8 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 2000 * REWARD_MULTIPLIER;
            CARGO_8.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:         LOGS";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }

// A locked cargo still shows its preview model, and the start press is refused through
// CARGO_CLOSED being active.
if (SELECT_CARGO == 9)
        {                               
            if (PLAYER_LEVEL < 9)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 9 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 2200 * REWARD_MULTIPLIER;
            CARGO_9.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:         COW";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 10)
        {                               
            if (PLAYER_LEVEL < 10)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 10 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 2300 * REWARD_MULTIPLIER;
            CARGO_10.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:      Road Block";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }

if (SELECT_CARGO == 11)
        {                              
            if (PLAYER_LEVEL < 11)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 11 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 2500 * REWARD_MULTIPLIER;
            CARGO_11.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:        boards";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }


if (SELECT_CARGO == 12)
        {                               
            if (PLAYER_LEVEL < 12)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 12 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 2650 * REWARD_MULTIPLIER;
            CARGO_12.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:     wire holder";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 13)
        {                               
            if (PLAYER_LEVEL < 13)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 13 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 2800 * REWARD_MULTIPLIER;
            CARGO_13.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:      Dumpster";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 14)
        {                               
            if (PLAYER_LEVEL < 14)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 14 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 2900 * REWARD_MULTIPLIER;
            CARGO_14.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:      OIL BARREL";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }


if (SELECT_CARGO == 15)
        {                               
            if (PLAYER_LEVEL < 15)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 15 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3000 * REWARD_MULTIPLIER;
            CARGO_15.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:         sofa";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 16)
        {                              
            if (PLAYER_LEVEL < 16)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 16 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3050 * REWARD_MULTIPLIER;
            CARGO_16.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:        CHAIRS";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 17)
        {                               
            if (PLAYER_LEVEL < 17)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 17 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3150 * REWARD_MULTIPLIER;
            CARGO_17.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:   BENZIN canister";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 18)
        {                               
            if (PLAYER_LEVEL < 18)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 18 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3200 * REWARD_MULTIPLIER;
            CARGO_18.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:        OLD TV";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 19)
        {                              
            if (PLAYER_LEVEL < 19)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 19 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3300 * REWARD_MULTIPLIER;
            CARGO_19.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:   DANGER BARRELS";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 20)
        {                               
            if (PLAYER_LEVEL < 20)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 20 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3450 * REWARD_MULTIPLIER;
            CARGO_20.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:       RC BAGGY";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
if (SELECT_CARGO == 21)
        {                              
            if (PLAYER_LEVEL < 21)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 21 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3500 * REWARD_MULTIPLIER;
            CARGO_21.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:        boxes";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }



        if (SELECT_CARGO == 22)
        {                               
            if (PLAYER_LEVEL < 22)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 22 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3600 * REWARD_MULTIPLIER;
            CARGO_22.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:   air conditioners";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
        if (SELECT_CARGO == 23)
        {                              
            if (PLAYER_LEVEL < 23)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 23 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3700 * REWARD_MULTIPLIER;
            CARGO_23.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:     ROAD BLOCKS";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }

        if (SELECT_CARGO == 24)
        {                               
            if (PLAYER_LEVEL < 24)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 24 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            REWARD_CARGO = 3800 * REWARD_MULTIPLIER;
            CARGO_24.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:   industrial equip.";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }
        if (SELECT_CARGO == 25)
        {                              
            if (PLAYER_LEVEL < 25)
            {
                CARGO_NAME.SetActive(false);
                CARGO_REWARD.SetActive(false);
                CARGO_CLOSED.SetActive(true);
                CARGO_CLOSED_TEXT.GetComponent<TextMesh>().text = "NEED LEVEL 25 XP";
            }
            else
            {
                CARGO_NAME.SetActive(true);
                CARGO_REWARD.SetActive(true);
                CARGO_CLOSED.SetActive(false);
            }
            // This is the highest base price. At a base with multiplier 2.5 it pays 4000 × 2.5 =
            // 10000 RUB.
            REWARD_CARGO = 4000 * REWARD_MULTIPLIER;
            CARGO_25.SetActive(true);
            CARGO_NAME.GetComponent<TextMesh>().text = "NAME:     concrete Pipe";
            CARGO_REWARD.GetComponent<TextMesh>().text = "reward:    " + ((int)REWARD_CARGO) + " RUB";
        }

// Main-menu clicks: the career confirmation, continue, and confirming or cancelling a new career.
if (Input.GetMouseButtonUp(0))
            {


var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray,out hit))
                {
// The click sound plays for any collider hit, even one that triggers nothing.
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

// Opens the new-career confirmation and sets BUSY_WIN. The confirm and cancel buttons below
// require BUSY_WIN to be 1.
if (hit.collider.gameObject == CARRER_BUTTOn)
                    {
                        AudioSource.PlayClipAtPoint(POPUP, Camera.main.transform.position);
                        START_NEW_CARRER.SetActive(true);
                        BUSY_WIN = 1;
                        return;
                    }


                    // Continue works only when a career exists (CONTINUE_ is 1) and no popup is
                    // open.
                    if (hit.collider.gameObject == CONTINUE_BUTTOn & BUSY_WIN == 0 & CONTINUE_ == 1)
                    {
                        CARRER_WIN.SetActive(true);
                        MAIN_MENU_WIN.SetActive(false);
                        return;
                    }


                    // Starting a new career: the "FIRTS" key is cleared so RESET_ALL rewrites
                    // every default. CONTINUE must be set to 1 after that call, because the
                    // defaults branch stores it as 0.
                    if (hit.collider.gameObject == NEW_CARRER_OK & BUSY_WIN == 1)
                    {
                        PlayerPrefs.SetInt("FIRTS", 0);
                        FIRST_LAUNCH = 0;

                        RESET_ALL();
                        CONTINUE_ = 1;
                        PlayerPrefs.SetInt("CONTINUE", 1);
                        CONTINUE_ = 1;

                        START_NEW_CARRER.SetActive(false);
                        CARRER_WIN.SetActive(true);
                        MAIN_MENU_WIN.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }


                    // Cancelling closes the confirmation and goes back to the main menu without
                    // touching the save.
                    if (hit.collider.gameObject == NEW_CARRER_CANCEL & BUSY_WIN == 1)
                    {
                        START_NEW_CARRER.SetActive(false);
                        CARRER_WIN.SetActive(false);
                        MAIN_MENU_WIN.SetActive(true);
                        BUSY_WIN = 0;
                        return;
                    }
                }
            }

// The stat texts are refreshed each frame unless a click handler above returned early.
ALL_CARGOS_TEXt.GetComponent<TextMesh>().text = "deliveries: " + ALL_CARGOS;
DRIVERS_STAT.GetComponent<TextMesh>().text = "DRIVERS: " + DRIVERS_ALL + " is 4" ;
        // Money is zero-padded to six digits. 750 shows as "000750" and 12500 as "012500", while
        // values of 100000 or more are shown as they are.
        if (PLAYER_MONEY < 10)
        {
            MONEY_PLAYER.GetComponent<TextMesh>().text = "MONey: 00000" + PLAYER_MONEY + " RUB";
            GARAGE_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 00000" + PLAYER_MONEY + " RUB";
            PERSONAL_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 00000" + PLAYER_MONEY + " RUB";
        }
        else if (PLAYER_MONEY < 100)
        {
            GARAGE_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 0000" + PLAYER_MONEY + " RUB";
            MONEY_PLAYER.GetComponent<TextMesh>().text = "MONey: 0000" + PLAYER_MONEY + " RUB";
            PERSONAL_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 0000" + PLAYER_MONEY + " RUB";
        }
        else if (PLAYER_MONEY < 1000)
        {
            PERSONAL_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 000" + PLAYER_MONEY + " RUB";
            GARAGE_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 000" + PLAYER_MONEY + " RUB";
            MONEY_PLAYER.GetComponent<TextMesh>().text = "MONey: 000" + PLAYER_MONEY + " RUB";
        }
        else if (PLAYER_MONEY < 10000)
        {
            PERSONAL_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 00" + PLAYER_MONEY + " RUB";
            GARAGE_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 00" + PLAYER_MONEY + " RUB";
            MONEY_PLAYER.GetComponent<TextMesh>().text = "MONey: 00" + PLAYER_MONEY + " RUB";
        }
        else if (PLAYER_MONEY < 100000)
        {
            PERSONAL_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 0" + PLAYER_MONEY + " RUB";
            GARAGE_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: 0" + PLAYER_MONEY + " RUB";
            MONEY_PLAYER.GetComponent<TextMesh>().text = "MONey: 0" + PLAYER_MONEY + " RUB";
        }
        else
        {
            PERSONAL_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: " + PLAYER_MONEY + " RUB";
            GARAGE_MONEY.GetComponent<TextMesh>().text = "YOUR MONey: " + PLAYER_MONEY + " RUB";
            MONEY_PLAYER.GetComponent<TextMesh>().text = "MONey: " + PLAYER_MONEY + " RUB";
        }
        

XP_PLAYER.GetComponent<TextMesh>().text = "XP: LEVEL " + PLAYER_LEVEL + " is 25" ;



// Career and garage clicks: base and truck selection, purchases, cargo arrows, refuelling, window
// navigation and the delivery start.
if (Input.GetMouseButtonUp(0))
            {
var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray,out hit))
                {
// Base 1 is always open and resets the multiplier to 1. It does not return, so the rest of this
// block still runs for the click.
if (hit.collider.gameObject == BASE1)
                    {
                        AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                        SELECT_BASE = 1;
                        REWARD_MULTIPLIER = 1;
                        TARGET_PARTICLE.transform.position = BASE1.gameObject.transform.position;
                    }
if (hit.collider.gameObject == BASE2)
                    {
                        if (PLAYER_LEVEL < 3)
                        {
                            CARRER_WIN.SetActive(false);
                            BUSY_WIN = 1;
                            AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                            NOT_AVIABLE.SetActive(true);
                            NOT_AVIABLE_NEED_LEVEL3.SetActive(true);
                            NOT_AVIABLE_NEED_LEVEL6.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL9.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL12.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL15.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL18.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL21.SetActive(false);
                            return;
                        }
                        else
                        {
                            AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                            // The new multiplier takes effect on the next frame's cargo reward,
                            // and that reward is what a delivery start hands to GAME.
                            REWARD_MULTIPLIER = 1.4f;
                            TARGET_PARTICLE.transform.position = BASE2.gameObject.transform.position;
                            SELECT_BASE = 2;
                        }
                    }
if (hit.collider.gameObject == BASE3)
                    {
                        if (PLAYER_LEVEL < 6)
                        {
                            BUSY_WIN = 1;
                            AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                            NOT_AVIABLE.SetActive(true);
                            CARRER_WIN.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL3.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL6.SetActive(true);
                            NOT_AVIABLE_NEED_LEVEL9.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL12.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL15.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL18.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL21.SetActive(false);                            
                            return;
                        }
                        else
                        {
                            AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                            REWARD_MULTIPLIER = 1.5f;
                            TARGET_PARTICLE.transform.position = BASE3.gameObject.transform.position;
                            SELECT_BASE = 3;
                        }
                    }
if (hit.collider.gameObject == BASE4)
                    {
                        if (PLAYER_LEVEL < 9)
                        {
                            BUSY_WIN = 1;
                            AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                            NOT_AVIABLE.SetActive(true);
                            CARRER_WIN.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL3.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL6.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL9.SetActive(true);
                            NOT_AVIABLE_NEED_LEVEL12.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL15.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL18.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL21.SetActive(false);                            
                            return;
                        }
                        else
                        {
                            AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                            REWARD_MULTIPLIER = 1.75f;
                            TARGET_PARTICLE.transform.position = BASE4.gameObject.transform.position;
                            SELECT_BASE = 4;
                        }
                    }
if (hit.collider.gameObject == BASE5)
                    {
                        if (PLAYER_LEVEL < 12)
                        {
                            BUSY_WIN = 1;
                            AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                            NOT_AVIABLE.SetActive(true);
                            CARRER_WIN.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL3.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL6.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL9.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL12.SetActive(true);
                            NOT_AVIABLE_NEED_LEVEL15.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL18.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL21.SetActive(false);                            
                            return;
                        }
                        else
                        {
                            AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                            REWARD_MULTIPLIER = 1.85f;
                            TARGET_PARTICLE.transform.position = BASE5.gameObject.transform.position;
                            SELECT_BASE = 5;
                        }
                    }
if (hit.collider.gameObject == BASE6)
                    {
                        if (PLAYER_LEVEL < 15)
                        {
                            BUSY_WIN = 1;
                            AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                            NOT_AVIABLE.SetActive(true);
                            CARRER_WIN.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL3.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL6.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL9.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL12.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL15.SetActive(true);
                            NOT_AVIABLE_NEED_LEVEL18.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL21.SetActive(false);                            
                            return;
                        }
                        else
                        {
                            AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                            REWARD_MULTIPLIER = 2;
                            TARGET_PARTICLE.transform.position = BASE6.gameObject.transform.position;
                            SELECT_BASE = 6;
                        }
                    }
if (hit.collider.gameObject == BASE7)
                    {
                        if (PLAYER_LEVEL < 18)
                        {
                            BUSY_WIN = 1;
                            AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                            NOT_AVIABLE.SetActive(true);
                            CARRER_WIN.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL3.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL6.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL9.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL12.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL15.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL18.SetActive(true);
                            NOT_AVIABLE_NEED_LEVEL21.SetActive(false);                            
                            return;
                        }
                        else
                        {
                            AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                            REWARD_MULTIPLIER = 2.5f;
                            TARGET_PARTICLE.transform.position = BASE7.gameObject.transform.position;
                            SELECT_BASE = 7;
                        }
                    }
if (hit.collider.gameObject == BASE8)
                    {
                        if (PLAYER_LEVEL < 21)
                        {
                            BUSY_WIN = 1;
                            AudioSource.PlayClipAtPoint(BASE_NO_SND, Camera.main.transform.position);
                            NOT_AVIABLE.SetActive(true);
                            CARRER_WIN.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL3.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL6.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL9.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL12.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL15.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL18.SetActive(false);
                            NOT_AVIABLE_NEED_LEVEL21.SetActive(true);
                            return;
                        }
                        else
                        {
                            AudioSource.PlayClipAtPoint(BASE_SND, Camera.main.transform.position);
                            REWARD_MULTIPLIER = 2.8f;
                            TARGET_PARTICLE.transform.position = BASE8.gameObject.transform.position;
                            SELECT_BASE = 8;
                        }
                    }
// Making a truck current requires the garage to be showing it, ownership (except for truck 1), no
// open popup, and a different current truck. The choice is saved immediately.
if (hit.collider.gameObject == SELECT_CAR_BUTTOn & SELECT_CAR == 1 & BUSY_WIN == 0 & CURRENT_CAR != 1)
                    {
                        CURRENT_CAR = 1;
                        PlayerPrefs.SetInt("CURRENT_CAR", 1);
                    }
if (hit.collider.gameObject == SELECT_CAR_BUTTOn & SELECT_CAR == 2 & BUSY_WIN == 0 & CAR2_BYUED == 1 & CURRENT_CAR != 2)
                    {
                        CURRENT_CAR = 2;
                        PlayerPrefs.SetInt("CURRENT_CAR", 2);
                    }
if (hit.collider.gameObject == SELECT_CAR_BUTTOn & SELECT_CAR == 3 & BUSY_WIN == 0 & CAR3_BYUED == 1 & CURRENT_CAR != 3)
                    {
                        CURRENT_CAR = 3;
                        PlayerPrefs.SetInt("CURRENT_CAR", 3);
                    }
if (hit.collider.gameObject == SELECT_CAR_BUTTOn & SELECT_CAR == 4 & BUSY_WIN == 0 & CAR4_BYUED == 1 & CURRENT_CAR != 4)
                    {
                        CURRENT_CAR = 4;
                        PlayerPrefs.SetInt("CURRENT_CAR", 4);
                    }


// Truck prices are 10000, 30000 and 50000 for trucks 2, 3 and 4. The "> 9999"-style checks mean
// the money must be at least the price. Money and the owned flag are saved together, and the buy
// button is hidden.
if (hit.collider.gameObject == BUY_CAR_BUTTOn & SELECT_CAR == 2 & BUSY_WIN == 0 & PLAYER_MONEY > 9999 & CAR2_BYUED == 0)
                    {
                        PLAYER_MONEY -= 10000;

                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        PlayerPrefs.SetInt("CAR2_BUYED", 1);
                        CAR2_BYUED = 1;
                        BUY_CAR_BUTTOn.SetActive(false);

                    }
if (hit.collider.gameObject == BUY_CAR_BUTTOn & SELECT_CAR == 3 & BUSY_WIN == 0 & PLAYER_MONEY > 29999 & CAR3_BYUED == 0)
                    {
                        PLAYER_MONEY -= 30000;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        PlayerPrefs.SetInt("CAR3_BUYED", 1);
                        CAR3_BYUED = 1;
                        BUY_CAR_BUTTOn.SetActive(false);

                    }
if (hit.collider.gameObject == BUY_CAR_BUTTOn & SELECT_CAR == 4 & BUSY_WIN == 0 & PLAYER_MONEY > 49999 & CAR4_BYUED == 0)
                    {
                        PLAYER_MONEY -= 50000;
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        PlayerPrefs.SetInt("CAR4_BUYED", 1);
                        CAR4_BYUED = 1;
                        BUY_CAR_BUTTOn.SetActive(false);

                    }




// The cargo arrows stay within 1 to 25 and return, so the garage refresh further down is skipped
// on these clicks.
if (hit.collider.gameObject == CARGO_RIGHT & SELECT_CARGO < 25 & BUSY_WIN == 0)
                    {
                        SELECT_CARGO = SELECT_CARGO + 1;
                        return;
                    }


if (hit.collider.gameObject == CARGO_LEFT & SELECT_CARGO > 1 & BUSY_WIN == 0)
                    {
                        SELECT_CARGO = SELECT_CARGO - 1;
                        return;
                    }


// The garage arrows do not return, so the refresh that follows shows the newly selected truck on
// the same click.
if (hit.collider.gameObject == GARAGE_LEFT & SELECT_CAR > 1 & BUSY_WIN == 0)
                    {
                        SELECT_CAR = (SELECT_CAR - 1);
                    }
if (hit.collider.gameObject == GARAGE_RIGHT & SELECT_CAR < 4 & BUSY_WIN == 0)
                    {
                        SELECT_CAR = (SELECT_CAR + 1);
                    }

// Each accepted press costs 60 and adds 10 fuel, capped at 100. It needs at least 60 money, fuel
// below 100 and the cooldown nearly drained. For example, fuel 95 becomes 100 and still costs 60.
if (hit.collider.gameObject == FILL_FUEL_OBJ & PLAYER_FUEL < 100 & BUSY_WIN == 0 & PLAYER_MONEY > 59 & FILLED < 0.2f)
                    {
                        PLAYER_MONEY -= 60;
                        FILLED = 10;
                        AudioSource.PlayClipAtPoint(FILL_FUEL, Camera.main.transform.position);
                        PLAYER_FUEL += 10;
                        if (PLAYER_FUEL > 100)
                        {
                            PLAYER_FUEL = 100;
                        }
                        PlayerPrefs.SetInt("FUEL", PLAYER_FUEL);
                        PlayerPrefs.SetInt("MONEY", PLAYER_MONEY);
                        return;
                    }

// This garage refresh sits inside the raycast block, so it runs only on frames where a click hits
// some collider. The truck panels update on clicks, not every frame.
if (SELECT_CAR == 1)
            {
                if (CURRENT_CAR != 1)
                {
                    SELECT_CAR_BUTTOn.SetActive(true);
                }
                else
                {
                    SELECT_CAR_BUTTOn.SetActive(false);
                }

                TRUCK1_INFO.SetActive(true);
                TRUCK2_INFO.SetActive(false);
                TRUCK3_INFO.SetActive(false);
                TRUCK4_INFO.SetActive(false);
                BUY_CAR_BUTTOn.SetActive(false);
                TRUCK2_COST.SetActive(false);
                TRUCK3_COST.SetActive(false);
                TRUCK4_COST.SetActive(false);
                TRUCK1.SetActive(true);
                TRUCK2.SetActive(false);
                TRUCK3.SetActive(false);
                TRUCK4.SetActive(false);

            }
if (SELECT_CAR == 2)
            {
                // The select button is offered for an owned truck that is not already current. An
                // unowned truck shows the buy button and its price instead.
                if (CURRENT_CAR != 2 & CAR2_BYUED == 1)
                {
                    SELECT_CAR_BUTTOn.SetActive(true);
                }
                else
                {
                    SELECT_CAR_BUTTOn.SetActive(false);
                }

                TRUCK1_INFO.SetActive(false);
                TRUCK2_INFO.SetActive(true);
                TRUCK3_INFO.SetActive(false);
                TRUCK4_INFO.SetActive(false);
                // The buy button's alpha shows whether the player can afford the truck right now.
                if (CAR2_BYUED == 0)
                {
                    if (PLAYER_MONEY < 10000)
                    {
                        BUY_CAR_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
                    }
                    else
                    {
                        BUY_CAR_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
                    }

                    BUY_CAR_BUTTOn.SetActive(true);
                    TRUCK2_COST.SetActive(true);
                    TRUCK3_COST.SetActive(false);
                    TRUCK4_COST.SetActive(false);
                }
                else
                {
                    TRUCK2_COST.SetActive(false);
                    TRUCK3_COST.SetActive(false);
                    TRUCK4_COST.SetActive(false);
                    BUY_CAR_BUTTOn.SetActive(false);
                }

                TRUCK2.SetActive(true);
                TRUCK1.SetActive(false);
                TRUCK3.SetActive(false);
                TRUCK4.SetActive(false);

            }
if (SELECT_CAR == 3)
            {
                if (CURRENT_CAR != 3 & CAR3_BYUED == 1)
                {
                    SELECT_CAR_BUTTOn.SetActive(true);
                }
                else
                {
                    SELECT_CAR_BUTTOn.SetActive(false);
                }

                TRUCK1_INFO.SetActive(false);
                TRUCK2_INFO.SetActive(false);
                TRUCK3_INFO.SetActive(true);
                TRUCK4_INFO.SetActive(false);
                if (CAR3_BYUED == 0)
                {
                    if (PLAYER_MONEY < 30000)
                    {
                        BUY_CAR_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
                    }
                    else
                    {
                        BUY_CAR_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
                    }

                    BUY_CAR_BUTTOn.SetActive(true);
                    TRUCK2_COST.SetActive(false);
                    TRUCK3_COST.SetActive(true);
                    TRUCK4_COST.SetActive(false);

                }
                else
                {
                    TRUCK2_COST.SetActive(false);
                    TRUCK3_COST.SetActive(false);
                    TRUCK4_COST.SetActive(false);
                    BUY_CAR_BUTTOn.SetActive(false);
                }

                TRUCK3.SetActive(true);
                TRUCK2.SetActive(false);
                TRUCK1.SetActive(false);
                TRUCK4.SetActive(false);

            }
if (SELECT_CAR == 4)
            {
                if (CURRENT_CAR != 4 & CAR4_BYUED == 1)
                {
                    SELECT_CAR_BUTTOn.SetActive(true);
                }
                else
                {
                    SELECT_CAR_BUTTOn.SetActive(false);
                }

                TRUCK1_INFO.SetActive(false);
                TRUCK2_INFO.SetActive(false);
                TRUCK3_INFO.SetActive(false);
                TRUCK4_INFO.SetActive(true);
                if (CAR4_BYUED == 0)
                {
                    if (PLAYER_MONEY < 50000)
                    {
                        BUY_CAR_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
                    }
                    else
                    {
                        BUY_CAR_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
                    }

                    BUY_CAR_BUTTOn.SetActive(true);
                    TRUCK2_COST.SetActive(false);
                    TRUCK3_COST.SetActive(false);
                    TRUCK4_COST.SetActive(true);

                }
                else
                {
                    TRUCK2_COST.SetActive(false);
                    TRUCK3_COST.SetActive(false);
                    TRUCK4_COST.SetActive(false);
                    BUY_CAR_BUTTOn.SetActive(false);
                }

                TRUCK4.SetActive(true);
                TRUCK2.SetActive(false);
                TRUCK3.SetActive(false);
                TRUCK1.SetActive(false);

            }

// The garage and staff windows open only from a screen with no popup, and they replace both the
// career window and the main menu.
if (hit.collider.gameObject == GARAGE_BUTTOn & BUSY_WIN == 0)
                    {
                        CARRER_WIN.SetActive(false);
                        MAIN_MENU_WIN.SetActive(false);
                        GARAGE_WIN.SetActive(true);
                        return;
                    }

if (hit.collider.gameObject == PERSONAL_BUTTOn & BUSY_WIN == 0)
                    {
                        CARRER_WIN.SetActive(false);
                        MAIN_MENU_WIN.SetActive(false);
                        PERSONAL_WIN.SetActive(true);
                        return;
                    }
if (hit.collider.gameObject == PERSONAL_BACK & BUSY_WIN == 0)
                    {
                        CARRER_WIN.SetActive(true);
                        MAIN_MENU_WIN.SetActive(false);
                        PERSONAL_WIN.SetActive(false);
                        return;
                    }

if (hit.collider.gameObject == GARAGE_BACK & BUSY_WIN == 0)
                    {
                        CARRER_WIN.SetActive(true);
                        GARAGE_WIN.SetActive(false);
                        return;
                    }

// Going back from the career screen reopens the main menu. Update would reopen it anyway once no
// other window is active.
if (hit.collider.gameObject == CARRER_BACK & BUSY_WIN == 0)
                    {
                        CARRER_WIN.SetActive(false);
                        MAIN_MENU_WIN.SetActive(true);
                        return;
                    }
// Closing the locked-base popup releases BUSY_WIN and reopens the career window without changing
// the selected base.
if (hit.collider.gameObject == NOT_AVIABLE_OK & BUSY_WIN == 1)
                    {
                        CARRER_WIN.SetActive(true);
                        NOT_AVIABLE.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }



// The low-fuel check comes before the energy check and the real start. A press with the warning
// raised opens the fuel popup instead of starting.
if (hit.collider.gameObject == CARRER_START_GAME & BUSY_WIN == 0 & LOW_FUEL_WARNING == 1)
                    {
                        CARRER_WIN.SetActive(false);
                        LOW_FUEL_OK.SetActive(true);
                        LOW_FUEL.SetActive(true);
                        BUSY_WIN = 1;
                        return;
                    }


// With energy below 20 the start is refused with the energy popup. Energy only recovers through
// the clock-based top-up in RESET_ALL.
if (hit.collider.gameObject == CARRER_START_GAME & BUSY_WIN == 0 & ENERGY_PLAYER < 20)
                    {
                        CARRER_WIN.SetActive(false);
                        LOW_ENERGY_OK.SetActive(true);
                        LOW_ENERGY.SetActive(true);
                        BUSY_WIN = 1;
                        return;
                    }

// Both fuel-popup buttons set the warning to -1, so the next start press goes through even though
// fuel is still under 30.
if (hit.collider.gameObject == LOW_FUEL_CANCEL & BUSY_WIN == 1)
                    {
                        LOW_FUEL.SetActive(false);
                        CARRER_WIN.SetActive(true);
                        BUSY_WIN = 0;
                        LOW_FUEL_WARNING = -1;
                        return;
                    }
// OK sends the player to the garage, where the fuel pump is, instead of back to the career screen.
if (hit.collider.gameObject == LOW_FUEL_OK & BUSY_WIN == 1)
                    {
                        LOW_FUEL.SetActive(false);
                        BUSY_WIN = 0;
                        LOW_FUEL_WARNING = -1;
                        CARRER_WIN.SetActive(false);
                        GARAGE_WIN.SetActive(true);
                        return;
                    }

if (hit.collider.gameObject == LOW_ENERGY_OK & BUSY_WIN == 1)
                    {
                        CARRER_WIN.SetActive(true);
                        LOW_ENERGY.SetActive(false);
                        BUSY_WIN = 0;
                        return;
                    }

// A real start needs no open popup, no pending fuel warning, an unlocked cargo and at least 20
// energy. These are the same conditions the start button's tint reflects.
if (hit.collider.gameObject == CARRER_START_GAME & BUSY_WIN == 0 & LOW_FUEL_WARNING != 1 
        & !CARGO_CLOSED.activeInHierarchy 
        & ENERGY_PLAYER > 19)
                    {
                        AudioSource.PlayClipAtPoint(START_GAME_SND, Camera.main.transform.position);
                        CARRER_WIN.SetActive(false);
                        MAIN_MENU_WIN.SetActive(false);
                        LOADING_SCREEN.SetActive(true);
                        LOADING_NIGHT.SetActive(false);
                        LOADING_RAIN.SetActive(false);
                        LOADING_FOG.SetActive(false);
                        LOADING_SUN.SetActive(false);
                        // The roll gives 0 to 4. Both 0 and 1 map to DAY, so DAY comes up twice as
                        // often as NIGHT, SNOW or FOG.
                        PLAYER_TIME_RAND = Random.Range(0, 5);
                        if (PLAYER_TIME_RAND == 1)
                        {
                            PLAYER_TIME = "DAY";
                        }
                        else if (PLAYER_TIME_RAND == 2)
                        {
                            PLAYER_TIME = "NIGHT";
                        }
                        else if (PLAYER_TIME_RAND == 3)
                        {
                            PLAYER_TIME = "SNOW";
                        }
                        else if (PLAYER_TIME_RAND == 4)
                        {
                            PLAYER_TIME = "FOG";
                        }
                        else
                        {
                            PLAYER_TIME = "DAY";
                        }

                        if (PLAYER_TIME == "DAY")
                        {
                            LOADING_SUN.SetActive(true);
                        }
                        if (PLAYER_TIME == "NIGHT")
                        {
                            LOADING_NIGHT.SetActive(true);
                        }
                        // The SNOW tag is shown with the LOADING_RAIN icon.
                        if (PLAYER_TIME == "SNOW")
                        {
                            LOADING_RAIN.SetActive(true);
                        }
                        if (PLAYER_TIME == "FOG")
                        {
                            LOADING_FOG.SetActive(true);
                        }



                        // The truncated reward for the selected cargo and base is passed to GAME
                        // before the scene changes.
                        GAME.REWARG_CARGO = ((int)REWARD_CARGO);
                        // The 20 energy is spent and saved before the scene loads, so it stays
                        // spent even if the delivery is not finished.
                        ENERGY_PLAYER -= 20;
                        PlayerPrefs.SetInt("ENERGY", ENERGY_PLAYER);
						SHOW_ADS=2;
						
                        // Loads the scene at build index 1. This object is destroyed with the
                        // menu, and only the static fields keep their values.
                        Application.LoadLevel(1);
                        
                    }


            }
		}
			
// The continue button is dimmed until a career exists. This runs only on frames where no click
// handler returned early.
if (CONTINUE_ == 0)
        {
            CONTINUE_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.5f);
        }
        else
        {
            CONTINUE_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1f);
        }
		}
		}
