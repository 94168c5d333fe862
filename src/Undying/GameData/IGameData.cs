/*
 * Asset base class giving each entry an id for GameDatabase.Find.
 */
using UnityEngine;

namespace Undying.GameData
{
    public abstract class IGameData : ScriptableObject
    {
        public abstract string GetId();
    }
}
