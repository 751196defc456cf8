/*
 * Declares only a public static flag, GRAZZ, which starts false.
 */
using UnityEngine;

public class DIRT_ZONE : MonoBehaviour {
	
	public static bool GRAZZ;
}
