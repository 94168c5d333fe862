using System.Collections.Generic;
using UnityEngine;

namespace Undying.GameData
{
    public class GameDatabase<T> : ScriptableObject where T : IGameData
    {
        public List<T> entries = new();

        /// <summary>
        /// The entry whose GetId() equals id, or null when there is none.
        /// </summary>
        public T Find(string id)
        {
            return entries.Find(entry => entry.GetId() == id);
        }
    }
}
