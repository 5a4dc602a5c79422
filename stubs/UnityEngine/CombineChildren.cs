// Stand-in for CombineChildren, the engine's standard script that merges the meshes of an object's
// children to save draw calls. Combining meshes is rendering work, so it does nothing here.
using UnityEngine;

public class CombineChildren : MonoBehaviour
{
}
