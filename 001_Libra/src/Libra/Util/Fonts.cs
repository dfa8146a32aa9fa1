/*
 * Copies the font of a Text component on a prefab under FontAtlas/ onto the given Text. It also
 * copies the prefab's material by default, or, in the shader overload, gives the target a new
 * material built by Shader.Find.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Libra.Util
{
    public class Fonts
    {
        public static void SetText(Text txt, string fontName, bool changeMaterial = true)
        {
            Text res = Resources.Load<Text>("FontAtlas/" + fontName);
            txt.font = res.font;
            if (changeMaterial)
            {
                txt.material = res.material;
            }
        }

        public static void SetText(Text txt, string fontName, string shaderPath)
        {
            Text res = ResourcesLoad.LoadResComponent<Text>("FontAtlas/" + fontName);
            txt.font = res.font;
            txt.material = new Material(Shader.Find(shaderPath));
        }
    }
}
