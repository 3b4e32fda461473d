// Stand-in for Unity's in-app purchase namespace: the scripts name it and use nothing in it.
namespace UnityEngine.Purchasing {
}
