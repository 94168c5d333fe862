// Stand-in for the engine's Addressables package: PlantData only names this type.
namespace UnityEngine.AddressableAssets
{
    public class AssetReferenceGameObject
    {
    }
}
