// Stands in for the SmoothFollow camera script of Unity's standard assets: it only holds the target the camera follows.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
}
