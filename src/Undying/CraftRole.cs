/*
 * Shows a crafting role's portraits and a time label. When the role cannot craft, it grays the
 * portraits and shows a speech object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Undying {

    /// <summary>
    /// 材料角色模型，会显示制作这个材料的角色
    /// </summary>
    public class CraftRole : MonoBehaviour {

        public Image role1;
        public Image role2;
        public Text timeText;
        private Image backGround;
        [SerializeField] private GameObject roleSaysing;   //角色正在说的话
        void Awake()
        {
            // Needs a direct child named Background that carries an Image, or this Awake fails.
            var bg = transform.Find("Background");
            backGround = bg.GetComponent<Image>();
        }

        /// <summary>
        /// 角色能够制作
        /// </summary>
        public void CanCraft()
        {
            // CanCraft writes 0 and CannotCraft writes 1 to _GrayScale_Fade_1 on each portrait;
            // role2 is optional and is skipped when unassigned.
            role1.material.SetFloat("_GrayScale_Fade_1", 0f);
            if(role2 != null)
                role2.material.SetFloat("_GrayScale_Fade_1", 0f);
            roleSaysing?.gameObject.SetActive(false);
        }

        /// <summary>
        /// 角色不能制作
        /// </summary>
        public void CannotCraft()
        {
            role1.material.SetFloat("_GrayScale_Fade_1", 1f);
            if(role2 != null)
                role2.material.SetFloat("_GrayScale_Fade_1", 1f);
            roleSaysing?.gameObject.SetActive(true);
        }

        public void SetTime(int time)
        {
            timeText.text = time.ToString();
        }

        public void SetTimeEmpty()
        {
            timeText.text = string.Empty;
        }
    }
}
