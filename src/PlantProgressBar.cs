/*
 * Drives a sprite progress bar through its material: the _Progress float, a second-texture shader
 * keyword, and a child icon sprite. Awake caches the materials, so SetProgress and
 * SetUseSecondTexture must not run before it. A negative progress value hides the whole bar
 * object, and any value of zero or more shows it again.
 */
using UnityEngine;

public class PlantProgressBar : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;
    [SerializeField]
    private SpriteRenderer icon;

    private static int ProgressId = Shader.PropertyToID("_Progress");
    private static string UseSecondTexture = "_USESECONDTEXTURE";
    
    private Material progressMaterial;
    private Material iconMaterial;

    public Sprite IconSprite
    {
        set
        {
            if (icon.sprite != value)
            {
                icon.sprite = value;
            }
        }
        get => icon.sprite;
    }
    /// <summary>
    /// Renderer.material gives this renderer its own material instance, so changes made through
    /// progressMaterial affect only this bar.
    /// </summary>
    private void Awake()
    {
        progressMaterial = spriteRenderer.material;
        iconMaterial = icon.material;
    }

    public void SetProgress(float value)
    {
        if (value >= 0f)
        {
            if(!gameObject.activeSelf)
                gameObject.SetActive(true);
            progressMaterial.SetFloat(ProgressId,value);
        }
        else if(value < 0f && gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }
    
    public void SetUseSecondTexture(bool active)
    {
        if (active)
        {
            progressMaterial.EnableKeyword(UseSecondTexture);
        }
        else
        {
            progressMaterial.DisableKeyword(UseSecondTexture);
        }
    }

    public void SetIconVisible(bool value)
    {
        icon.gameObject.SetActive(value);
    }
}
