// Stand-in for the Unity engine: not Unity's code, only what KSP.Logging uses of it.
namespace UnityEngine
{
    /// <summary>
    /// The context object a log call may name; the stand-in keeps nothing of it.
    /// </summary>
    public class Object
    {
    }
}
