// A plain stand-in for the Unity engine: TextMeshPro's text.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
