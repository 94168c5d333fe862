/*
 * Fills one material slot in a crafting list from a MaterialCellData, or blanks it when given
 * null. The text, icon tint and optional endurance slider follow the data, while SetGray dims the
 * cell background separately from the icon tint.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Undying {

    public class MaterialCell : MonoBehaviour {

        public Image cellBg;
        public Text nameText;
        public Text countText;
        public Text descText;
        public GameObject enduranceSlider;
        public GameObject textBg;
        public Image icon;

        public void UpdateContent(MaterialCellData data,bool isDisassemble = false, bool showCount = true)
        {
            // Null data clears the cell by hiding the icon, name, count and the optional text
            // background and description; the old sprite and texts stay assigned.
            if (data == null)
            {
                icon.gameObject.SetActive(false);
                if(textBg != null)
                    textBg.gameObject.SetActive(false);
                nameText.gameObject.SetActive(false);
                countText.gameObject.SetActive(false);
                if (descText != null)
                    descText.gameObject.SetActive(false);
            }
            else
            {
                icon.gameObject.SetActive(true);
                if(textBg != null)
                    textBg.gameObject.SetActive(true);
                nameText.gameObject.SetActive(true);
                countText.gameObject.SetActive(true);
                if (descText != null)
                {
                    descText.gameObject.SetActive(true);
                    descText.text = data.desc;
                }

                nameText.text = data.name;
                // For disassembly the count gets a plus sign, so a count of "3" shows as "+3".
                if (isDisassemble)
                    countText.text = string.Format("+" + data.count);
                else
                    countText.text = data.count;
                icon.sprite = data.icon;
                // isGray tints only the icon; the cell background is handled by SetGray.
                if (data.isGray)
                {
                    icon.color = Color.gray;
                }
                else
                {
                    icon.color = Color.white;
                }
            }

            // This runs after both branches, so a hidden count overrides the activation above.
            if (!showCount)
            {
                countText.gameObject.SetActive(false);
            }
            if (enduranceSlider != null)
            {
                // The slider appears only for data whose name contains this literal; null data or
                // an empty name hides it.
                enduranceSlider.SetActive(data != null && !string.IsNullOrEmpty(data.name) && data.name.Contains("Item_Weapon_Trap_Mine_T01"));
            }
        }

        public void SetGray(bool goGray)
        {
            if (goGray)
            {
                // A gray cell gets background alpha 0.2, otherwise it is opaque white; Vector4
                // converts implicitly to Color.
                cellBg.color = new Vector4(1f, 1f, 1f, 0.2f);
            }
            else
            {
                cellBg.color = Vector4.one;
            }
        }
    }

    public class MaterialCellData {
        public string name;
        public string desc;
        public string count;
        public Sprite icon;
        public bool isGray; // 材料不够无论如何都制作不了
    }

}
