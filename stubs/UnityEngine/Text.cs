// A plain stand-in for the Unity engine: the UI text and TextMeshPro's text.
namespace UnityEngine.UI
{
    public class Text : UnityEngine.Component
    {
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
