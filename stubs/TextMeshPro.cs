// Stand-in for TextMeshPro, which cannot run here: not its code, only a component holding the text
// that the scripts set.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";
    }
}
