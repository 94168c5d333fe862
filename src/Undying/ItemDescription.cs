/*
 * Serializable pair of item id and count, held as a reference type.
 */
using System;

namespace Undying
{
    [Serializable]
    public class ItemDescription
    {
        public string itemId;
        public int count;
    }
}
