// Stands in for the image effects of Unity's standard assets: switched on and off by enabled, nothing is drawn.
using UnityEngine;

public class Vignetting : MonoBehaviour { }

public class ColorCorrectionCurves : MonoBehaviour { }

public class MotionBlur : MonoBehaviour { }

public class BloomAndLensFlares : MonoBehaviour { }
