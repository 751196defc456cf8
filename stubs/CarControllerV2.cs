// Stands in for the vehicle controller asset CarControllerV2: the truck's speed and its headlights switch.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
    public static float Speed;
    public static bool headLightsOn;
}
