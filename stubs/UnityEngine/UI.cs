// Stand-in of the Unity engine: the UI components the scripts read and write.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
        /// <summary>
        /// Starts with all channels zero here; Unity's UI graphics start white.
        /// </summary>
        public Color color { get; set; }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Scrollbar : MonoBehaviour
    {
        public float size { get; set; }
    }

    public class ScrollRect : MonoBehaviour
    {
        public float verticalNormalizedPosition { get; set; }
        public bool horizontal { get; set; }
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
