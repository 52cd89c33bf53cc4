// Stand-in for the Unity engine's UI label (UnityEngine.UI.Text): it holds the text it is given.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }
}
