/*
 * GameDatabase of PlantData assets that adds no members of its own.
 */
using Undying.GameData;
using UnityEngine;

namespace Undying.Plants
{

    [CreateAssetMenu(menuName = "Undying/Database/PlantDatabase")]
    public class PlantDatabase : GameDatabase<PlantData>
    {
    
    }
}
