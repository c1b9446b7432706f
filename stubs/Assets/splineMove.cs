// Stand-in for the asset store's splineMove (see README, "Stand-ins"): nothing moves along a path.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
    }
}
