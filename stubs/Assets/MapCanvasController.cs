// Stand-in for the asset store's MapCanvasController (see README, "Stand-ins"): no map is drawn.
using UnityEngine;

public class MapCanvasController : MonoBehaviour
{
    public Transform playerTransform;
}
