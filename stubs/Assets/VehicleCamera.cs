// Stand-in for the asset store's VehicleCamera (see README, "Stand-ins"): the fields only.
using UnityEngine;

public class VehicleCamera : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float Angle;
}
