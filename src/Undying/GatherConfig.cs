/*
 * Asset that lists harvest states; GatherItem builds an ItemMaterial from the first state's item
 * id and count only.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Undying {

    /// <summary>
    /// 采集物配置表
    /// </summary>
    [CreateAssetMenu(menuName = "Undying/GatherConfig")]
    public class GatherConfig : ScriptableObject {
        public List<ProgressState> states;
        [Serializable]
        public class ProgressState {
            [Header("收获物")]
            public string harvestItemId;
            public int harvestItemCount;
            public int harvestItemEndurance;
        }

        public ItemMaterial GatherItem {
            get
            {
                // An empty list returns the default value, and harvestItemEndurance is never
                // carried into the result; for example, a first state "A" with count 2 gives
                // ItemMaterial("A", 2).
                if (states.Count > 0)
                {
                    var state = states[0];
                    return new ItemMaterial(state.harvestItemId, state.harvestItemCount);
                } 
                return default;
            }
        }

    }

}
