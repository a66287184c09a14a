// Stand-in for TextMesh Pro (TMPro): the game imports the namespace but uses none of its types,
// so only the namespace is given.
namespace TMPro
{
    public class TextMeshProUGUI
    {
    }
}
