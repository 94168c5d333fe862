/*
 * Shows this object for a positive value and hides it for zero or less.
 */
using UnityEngine;

public class SlingShotProgressBar : MonoBehaviour
{
    public void SetSlingShotIconActive(float value)
    {
        if (value > 0)
        {
            gameObject.SetActive(true);
        }else if (value <= 0 && gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }
}
