// Stand-in for the engine's UI package (UnityEngine.UI): the two components that src/ uses.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public Material material;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
