// Stand-in for the asset store's EasyJoystick (see README, "Stand-ins"): the fields only, no touch input.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
    public Transform XAxisTransform;
    public Transform YAxisTransform;
    public Vector2 speed;
}
