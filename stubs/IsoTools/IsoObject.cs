// Stand-in for the isometric object component of the game's isometric plug-in, written from this
// project's calls: a position in the isometric world.
namespace IsoTools
{
    using UnityEngine;

    public class IsoObject : MonoBehaviour
    {
        public Vector3 Position { get; set; }
    }
}
