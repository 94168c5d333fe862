/*
 * Serializable item id and count value; its default has a null id and count zero.
 */
using System;

namespace Undying
{
    [Serializable]
    public struct ItemMaterial
    {
        public string itemId;
        public int count;

        public ItemMaterial(string itemId, int count)
        {
            this.itemId = itemId;
            this.count = count;
        }
    }
}
