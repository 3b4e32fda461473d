// Stand-in for Unity's ads namespace: the scripts name it and use nothing in it.
namespace UnityEngine.Advertisements {
}
