/*
 * Gives icon views a way to fetch a named child graphic under the comIcon transform, either
 * reusing an existing child or building a new one. GetImage and GetText both use
 * CreateChildGameObject to make new children. For an existing child, each first removes the other
 * graphic type, so the child holds an Image or a Text but not both. The child is then moved to the
 * end of its siblings so it draws on top.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// 推荐继承使用，注意，只能在SetIcon函数创建UI元素
    /// </summary>
    public abstract class BaseIconView : IconView
    {
        protected BaseIconView() { }

        /// <summary>
        /// Parents a new object under comIcon and resets position, rotation and scale to identity,
        /// so the child starts centred on the icon at full size.
        /// </summary>
        private RectTransform CreateChildGameObject(string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(comIcon.transform);
            RectTransform rectTransform = go.AddComponent<RectTransform>();
            rectTransform.localPosition = Vector3.zero;
            rectTransform.anchoredPosition = Vector2.zero;
            rectTransform.localScale = Vector3.one;
            rectTransform.localEulerAngles = Vector3.zero;
            return rectTransform;
        }

        protected Image GetImage(string name, bool createIfNotExist = true)
        {
            Transform t = comIcon.transform.Find(name);
            if (t == null)
            {
                if (createIfNotExist)
                {
                    Image image = CreateChildGameObject(name).gameObject.AddComponent<Image>();
                    image.raycastTarget = false;
                    return image;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // The Text is destroyed immediately rather than at frame end, because a GameObject
                // cannot carry two Graphic components and the AddComponent below would fail while
                // the Text still existed.
                Text text = t.GetComponent<Text>();
                UnityEngine.Object.DestroyImmediate(text);
                Image image = t.GetComponent<Image>();
                if (image == null)
                {
                    image = t.gameObject.AddComponent<Image>();
                }
                image.raycastTarget = false;
                image.rectTransform.SetAsLastSibling();
                return image;
            }
        }

        /// <summary>
        /// Mirrors GetImage, but always creates a missing child because there is no option to skip
        /// creation.
        /// </summary>
        protected Text GetText(string name)
        {
            Transform t = comIcon.transform.Find(name);
            if (t == null)
            {
                Text text = CreateChildGameObject(name).gameObject.AddComponent<Text>();
                text.raycastTarget = false;
                return text;
            }
            else
            {
                Image image = t.GetComponent<Image>();
                UnityEngine.Object.DestroyImmediate(image);
                Text text = t.GetComponent<Text>();
                if (text == null)
                {
                    text = t.gameObject.AddComponent<Text>();
                }
                text.raycastTarget = false;
                text.rectTransform.SetAsLastSibling();
                return text;
            }
        }
    }
}
