// Stand-in for TextMesh Pro: only the text that the scripts and the start use.
namespace TMPro
{
    /// <summary>
    /// Unlike TextMesh Pro's abstract TMP_Text, this stub allows new.
    /// </summary>
    public class TMP_Text
    {
        public string text = "";
    }
}
