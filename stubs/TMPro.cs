// Stand-in for TextMeshPro (TMPro), which is not served here: a label that holds its text.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text = "";
    }
}
