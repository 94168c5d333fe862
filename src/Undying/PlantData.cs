/*
 * Crop data asset whose GetId key is 作物Id. It also holds product fields, timing and cost values,
 * and an addressable model prefab reference.
 */
using System.Collections.Generic;
using Undying.GameData;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Undying
{
    [CreateAssetMenu(menuName = "Data/PlantData")]
    public class PlantData : IGameData
    {
        public string 作物Id;
        public string 种子;
        public string 产物;
        public int 基础产物数量;
        public int 最大产物数量;
        public List<ItemDescription> 产物列表 = new();
        public float 成熟时间天;
        public float 最大生长速度;
        public float 种植AP消耗;
        public string 模型;
        public ItemDescription 额外产物;
        public AssetReferenceGameObject modelPrefab;

        public override string GetId()
        {
            return 作物Id;
        }
    }
}
