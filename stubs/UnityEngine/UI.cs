// Stand-in for Unity's UI: the text and image of a canvas, kept, not drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }
}
