/*
 * Copies five saved graphics settings from PlayerPrefs into public static fields on Start. A key
 * never saved gives 0, and the statics keep their values after the level changes.
 */
using UnityEngine;

public class CONFIG_EXIT : MonoBehaviour {
	
	public static int TEXTURE_QUALITY_;
	public static int TERRAIN_QUALITY_;
	public static int VIEW_QUALITY_;
	public static int SHADOWS_;
	public static int BLOOM_;
	
	// настройки графики, сохраненные в меню (MAIN_MENU.RESET_ALL), для сцены доставки
	void Start () {
	
		TEXTURE_QUALITY_	= PlayerPrefs.GetInt("TEXTURE");
		TERRAIN_QUALITY_	= PlayerPrefs.GetInt("TERRAIN");
		VIEW_QUALITY_		= PlayerPrefs.GetInt("VIEW");
		SHADOWS_			= PlayerPrefs.GetInt("SHADOWS");
		BLOOM_				= PlayerPrefs.GetInt("BLOOM");
	}
}
