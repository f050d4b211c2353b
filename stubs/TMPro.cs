// Stand-in for TextMesh Pro: a UI text, not drawn.
using UnityEngine;

namespace TMPro;

public class TextMeshProUGUI : Component
{
    public string text;
    public Color color;
}
