// Stand-in for Unity's UI (UnityEngine.UI): graphics, controls, layout groups and canvas scaling; pointer input is dispatched in EventSystems.cs.
// Nothing is drawn. State that Instantiate must copy lives in [SerializeField] m_ fields behind the properties.
// Each frame (before Update and after LateUpdate) root canvases are sized to the screen and layout runs (UILayout).
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum HorizontalWrapMode { Wrap, Overflow }

    [Serializable]
    public class RectOffset
    {
        [SerializeField] int m_Left, m_Right, m_Top, m_Bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { m_Left = left; m_Right = right; m_Top = top; m_Bottom = bottom; }
        public int left { get { return m_Left; } set { m_Left = value; } }
        public int top { get { return m_Top; } set { m_Top = value; } }
        public int horizontal { get { return m_Left + m_Right; } }
        public int vertical { get { return m_Top + m_Bottom; } }
        public override string ToString() { return string.Format("RectOffset (l:{0} r:{1} t:{2} b:{3})", m_Left, m_Right, m_Top, m_Bottom); }
    }

    /// <summary>
    /// Has no fields in this stub. Unity's UIVertex carries position, normal, colour and UV data
    /// for each vertex.
    /// </summary>
    public struct UIVertex
    {
    }
}

namespace UnityEngine.UI
{
    /// <summary>Where a rect sits on the screen: overlay canvases map world units to pixels, the others go through a camera.</summary>
    internal static class UIGeometry
    {
        /// <summary>The camera that maps this object's canvas to the screen, or null when world units are screen pixels.</summary>
        internal static Camera EventCamera(Transform t)
        {
            Canvas c = t == null ? null : t.GetComponentInParent<Canvas>();
            if (c == null) return null;
            Canvas root = c.rootCanvas;
            if (root.renderMode == RenderMode.ScreenSpaceOverlay) return null;
            if (root.renderMode == RenderMode.ScreenSpaceCamera) return root.worldCamera;
            return root.worldCamera != null ? root.worldCamera : Camera.main;
        }

        internal static Vector2 WorldToScreen(Camera cam, Vector3 world) { return cam == null ? (Vector2)world : (Vector2)cam.WorldToScreenPoint(world); }

        static readonly Vector3[] s_Corners = new Vector3[4];
        /// <summary>Whether the screen point lies inside the rect's (possibly rotated or projected) quad; a collapsed quad holds nothing.</summary>
        internal static bool ContainsScreenPoint(RectTransform rt, Vector2 sp, Camera cam)
        {
            if (rt == null) return false;
            rt.GetWorldCorners(s_Corners);
            Vector2 a = WorldToScreen(cam, s_Corners[0]), b = WorldToScreen(cam, s_Corners[1]), c = WorldToScreen(cam, s_Corners[2]), d = WorldToScreen(cam, s_Corners[3]);
            float area = Cross(b - a, c - a) + Cross(c - a, d - a);
            if (Math.Abs(area) < 1e-6f) return false;
            float s1 = Cross(b - a, sp - a), s2 = Cross(c - b, sp - b), s3 = Cross(d - c, sp - c), s4 = Cross(a - d, sp - d);
            // Corners go bottom-left, top-left, top-right, bottom-right: clockwise (area < 0) unless mirrored.
            const float tol = 1e-4f;
            if (area < 0) return s1 <= tol && s2 <= tol && s3 <= tol && s4 <= tol;
            return s1 >= -tol && s2 >= -tol && s3 >= -tol && s4 >= -tol;
        }
        static float Cross(Vector2 u, Vector2 v) { return u.x * v.y - u.y * v.x; }

        /// <summary>The screen point in the rect's local space (on its plane).</summary>
        internal static bool ScreenToLocal(RectTransform rt, Vector2 sp, Camera cam, out Vector2 local)
        {
            local = Vector2.zero;
            if (rt == null) return false;
            Vector3 world;
            if (cam == null) world = new Vector3(sp.x, sp.y, rt.position.z);
            else
            {
                Ray ray = cam.ScreenPointToRay(sp);
                Vector3 n = rt.rotation * Vector3.back;
                float vd = Vector3.Dot(ray.direction, n);
                if (Math.Abs(vd) < 1e-9f) return false;
                float enter = Vector3.Dot(rt.position - ray.origin, n) / vd;
                world = ray.origin + ray.direction * enter;
            }
            local = rt.InverseTransformPoint(world);
            return true;
        }

        internal static Vector2 ScreenCenter(RectTransform rt)
        {
            rt.GetWorldCorners(s_Corners);
            Camera cam = EventCamera(rt);
            return (WorldToScreen(cam, s_Corners[0]) + WorldToScreen(cam, s_Corners[2])) * 0.5f;
        }

        /// <summary>Walks up from t through the CanvasGroups: false if one that counts says interactable=false.</summary>
        internal static bool GroupsAllowInteraction(Transform t)
        {
            for (; t != null; t = t.parent)
                foreach (Component c in t.gameObject.m_Components)
                {
                    CanvasGroup g = c as CanvasGroup;
                    if (g == null || c.m_Destroyed || !g.enabled) continue;
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) return true;
                }
            return true;
        }
    }

    /// <summary>Filters a raycast on the way up from a graphic (Mask, RectMask2D), as Unity's ICanvasRaycastFilter does.</summary>
    internal interface IRaycastFilter { bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera); }

    // ---------------------------------------------------------------- Graphics

    [RequireComponent(typeof(RectTransform), typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        static Material s_DefaultUI;
        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;

        public static Material defaultGraphicMaterial { get { if (s_DefaultUI == null) s_DefaultUI = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" }; return s_DefaultUI; } }
        public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public CanvasRenderer canvasRenderer
        {
            get
            {
                CanvasRenderer r = GetComponent<CanvasRenderer>();
                if (r == null) r = gameObject.AddComponent<CanvasRenderer>();
                return r;
            }
        }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { if (m_Material == value) return; m_Material = value; SetMaterialDirty(); } }

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// These dirty calls do nothing here, so a changed colour, sprite or text triggers no
        /// rebuild. Unity queues the graphic for a layout, mesh or material rebuild before the
        /// canvas renders.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }

        /// <summary>The graphic's mesh: the stand-in draws nothing, so it is left empty (NoDrawingRayCast overrides it).</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

        /// <summary>Whether a raycast at the screen point may hit this graphic: the filters above it (CanvasGroup.blocksRaycasts, masks) agree.</summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled) return false;
            bool ignoreParentGroups = false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                bool continueTraversal = true;
                foreach (Component c in t.gameObject.m_Components.ToArray())
                {
                    if (c.m_Destroyed) continue;
                    Canvas cv = c as Canvas;
                    if (cv != null && cv.overrideSorting) continueTraversal = false;
                    CanvasGroup g = c as CanvasGroup;
                    if (g != null)
                    {
                        if (!g.enabled) continue;
                        if (!ignoreParentGroups && g.ignoreParentGroups) { ignoreParentGroups = true; if (!g.blocksRaycasts) return false; }
                        else if (!ignoreParentGroups && !g.blocksRaycasts) return false;
                        continue;
                    }
                    IRaycastFilter f = c as IRaycastFilter;
                    if (f != null && !f.IsRaycastLocationValid(sp, eventCamera)) return false;
                }
                if (!continueTraversal) break;
            }
            return true;
        }

        /// <summary>Fades are immediate here: the CanvasRenderer's colour is set at once.</summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true); }
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            if (!useRGB && !useAlpha) return;
            CanvasRenderer r = canvasRenderer;
            Color c = r.GetColor();
            if (useRGB) { c.r = targetColor.r; c.g = targetColor.g; c.b = targetColor.b; }
            if (useAlpha) c.a = targetColor.a;
            r.SetColor(c);
        }
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { CrossFadeColor(new Color(1, 1, 1, alpha), duration, ignoreTimeScale, true, false); }
    }

    /// <summary>
    /// Adds nothing to Graphic here. Unity's MaskableGraphic adds the maskable flag, stencil
    /// masking and culling by RectMask2D.
    /// </summary>
    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic, ILayoutElement
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        [SerializeField] Sprite m_Sprite;
        [SerializeField] Type m_Type = Type.Simple;
        [SerializeField] FillMethod m_FillMethod = FillMethod.Radial360;
        [SerializeField] float m_FillAmount = 1;
        Sprite m_OverrideSprite;

        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); } }
        public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; } set { m_OverrideSprite = value; SetAllDirty(); } }
        public Type type { get { return m_Type; } set { m_Type = value; SetVerticesDirty(); } }
        public FillMethod fillMethod { get { return m_FillMethod; } set { m_FillMethod = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
        /// <summary>
        /// Divides by a fixed 100. Unity divides the sprite's pixelsPerUnit by the canvas's
        /// referencePixelsPerUnit, which is 100 only by default, so a canvas or CanvasScaler with
        /// another value gives other native and preferred sizes there.
        /// </summary>
        public float pixelsPerUnit { get { Sprite s = overrideSprite; return s == null ? 1 : s.pixelsPerUnit / 100f; } }

        /// <summary>Sizes the rect to the sprite's pixels (at 100 pixels per unit).</summary>
        public override void SetNativeSize()
        {
            Sprite s = overrideSprite;
            RectTransform rt = rectTransform;
            if (s == null || rt == null) return;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = new Vector2(s.rect.width / pixelsPerUnit, s.rect.height / pixelsPerUnit);
        }
        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float preferredWidth { get { return Preferred(0); } }
        public virtual float preferredHeight { get { return Preferred(1); } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }
        float Preferred(int axis)
        {
            Sprite s = overrideSprite;
            if (s == null) return 0;
            if (m_Type == Type.Sliced || m_Type == Type.Tiled)
                return (axis == 0 ? s.border.x + s.border.z : s.border.y + s.border.w) / pixelsPerUnit;
            return (axis == 0 ? s.rect.width : s.rect.height) / pixelsPerUnit;
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0, 0, 1, 1);
        public Texture texture { get { return m_Texture; } set { if (m_Texture == value) return; m_Texture = value; SetAllDirty(); } }
        public override void SetNativeSize()
        {
            RectTransform rt = rectTransform;
            if (m_Texture == null || rt == null) return;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = new Vector2(m_Texture.width * m_UVRect.width, m_Texture.height * m_UVRect.height);
        }
    }

    /// <summary>Keeps its text; preferred sizes are plain: fontSize*0.6 a character, fontSize*1.2 a line.</summary>
    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] string m_Text = "";
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] float m_LineSpacing = 1;
        [SerializeField] bool m_RichText = true;
        [SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;

        internal const float CharWidth = 0.6f, LineHeight = 1.2f;

        public virtual string text { get { return m_Text; } set { value = value ?? ""; if (m_Text == value) return; m_Text = value; SetVerticesDirty(); SetLayoutDirty(); } }
        public Font font { get { return m_Font; } set { m_Font = value; SetAllDirty(); } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; SetVerticesDirty(); } }
        public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }

        static readonly Regex s_Tags = new Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>", RegexOptions.IgnoreCase);
        /// <summary>Stand-in (not Unity API): the text as shown, rich-text tags dropped when supportRichText is on.</summary>
        public string PlainText { get { return m_RichText ? s_Tags.Replace(m_Text, "") : m_Text; } }
        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }
        public virtual float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (string line in PlainText.Split('\n')) longest = Math.Max(longest, line.TrimEnd('\r').Length);
                return longest * m_FontSize * CharWidth;
            }
        }
        public virtual float preferredHeight
        {
            get
            {
                int lines = 0;
                float width = rectTransform != null ? rectTransform.rect.width : 0;
                // Counts the characters that fit on a line. Example: width 168 and fontSize 14
                // give 168 / 8.4 = 20 per line, the 1e-4 keeping rounding from making it 19. A
                // 45-character line then takes (45 + 19) / 20 = 3 lines and an empty line takes 1,
                // so the height is 14 * 1.2 * (1 + 3) = 67.2. Unity instead asks the font's
                // TextGenerator for the height at the rect's width.
                int perLine = m_HorizontalOverflow == HorizontalWrapMode.Wrap && width > 0 && m_FontSize > 0 ? Math.Max(1, (int)Math.Floor(width / (m_FontSize * CharWidth) + 1e-4f)) : int.MaxValue;
                foreach (string line in PlainText.Split('\n'))
                {
                    int len = line.TrimEnd('\r').Length;
                    lines += len == 0 ? 1 : (len + perLine - 1) / perLine;
                }
                return m_FontSize * LineHeight * (1 + (lines - 1) * m_LineSpacing);
            }
        }
    }

    // ---------------------------------------------------------------- Controls

    [Serializable]
    public struct ColorBlock
    {
        [SerializeField] Color m_NormalColor, m_HighlightedColor, m_PressedColor, m_DisabledColor;
        [SerializeField] float m_ColorMultiplier, m_FadeDuration;
        public Color normalColor { get { return m_NormalColor; } set { m_NormalColor = value; } }
        public Color highlightedColor { get { return m_HighlightedColor; } set { m_HighlightedColor = value; } }
        public Color pressedColor { get { return m_PressedColor; } set { m_PressedColor = value; } }
        public Color disabledColor { get { return m_DisabledColor; } set { m_DisabledColor = value; } }
        public float colorMultiplier { get { return m_ColorMultiplier; } set { m_ColorMultiplier = value; } }
        public static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock
                {
                    m_NormalColor = new Color32(255, 255, 255, 255), m_HighlightedColor = new Color32(245, 245, 245, 255),
                    m_PressedColor = new Color32(200, 200, 200, 255), m_DisabledColor = new Color32(200, 200, 200, 128),
                    m_ColorMultiplier = 1, m_FadeDuration = 0.1f
                };
            }
        }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        protected enum SelectionState { Normal, Highlighted, Pressed, Disabled }

        [SerializeField] Transition m_Transition = Transition.ColorTint;
        [SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;
        [SerializeField] Graphic m_TargetGraphic;
        [SerializeField] bool m_Interactable = true;
        bool m_PointerInside, m_PointerDown, m_HasSelection;

        public Transition transition { get { return m_Transition; } set { m_Transition = value; EvaluateAndTransition(true); } }
        public bool interactable
        {
            get { return m_Interactable; }
            set
            {
                if (m_Interactable == value) return;
                m_Interactable = value;
                if (!value && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
                    EventSystem.current.SetSelectedGameObject(null);
                EvaluateAndTransition(true);
            }
        }

        /// <summary>interactable, and no CanvasGroup above says otherwise.</summary>
        public virtual bool IsInteractable() { return m_Interactable && UIGeometry.GroupsAllowInteraction(transform); }
        protected SelectionState currentSelectionState
        {
            get
            {
                if (!IsInteractable()) return SelectionState.Disabled;
                if (m_PointerDown) return SelectionState.Pressed;
                if (m_HasSelection || m_PointerInside) return SelectionState.Highlighted;
                return SelectionState.Normal;
            }
        }

        protected override void OnEnable() { base.OnEnable(); EvaluateAndTransition(true); }
        protected override void OnDisable() { m_PointerInside = m_PointerDown = m_HasSelection = false; EvaluateAndTransition(true); base.OnDisable(); }

        void EvaluateAndTransition(bool instant) { if (gameObject != null && isActiveAndEnabled) DoStateTransition(currentSelectionState, instant); }

        /// <summary>Colour tint and sprite swap are applied at once; Animation transitions are not run.</summary>
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
            if (m_TargetGraphic == null) return;
            // Only the ColorTint branch acts. With SpriteSwap or Animation the target graphic is
            // left unchanged, whereas Unity swaps in the state's sprite from spriteState or sets
            // the state's animator trigger.
            if (m_Transition == Transition.ColorTint)
            {
                Color c = state == SelectionState.Disabled ? m_Colors.disabledColor : state == SelectionState.Pressed ? m_Colors.pressedColor : state == SelectionState.Highlighted ? m_Colors.highlightedColor : m_Colors.normalColor;
                // Always passes a duration of 0, and m_FadeDuration is never read. Unity fades
                // over colors.fadeDuration unless instant is true.
                m_TargetGraphic.CrossFadeColor(c * m_Colors.colorMultiplier, 0, true, true);
            }
        }
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (IsInteractable() && EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject, eventData);
            m_PointerDown = true;
            EvaluateAndTransition(false);
        }
        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            m_PointerDown = false;
            EvaluateAndTransition(false);
        }
        public virtual void OnPointerEnter(PointerEventData eventData) { m_PointerInside = true; EvaluateAndTransition(false); }
        public virtual void OnPointerExit(PointerEventData eventData) { m_PointerInside = false; EvaluateAndTransition(false); }
        public virtual void OnSelect(BaseEventData eventData) { m_HasSelection = true; EvaluateAndTransition(false); }
        public virtual void OnDeselect(BaseEventData eventData) { m_HasSelection = false; EvaluateAndTransition(false); }
    }

    /// <summary>
    /// Only a left click presses the button here. Unity's Button also implements ISubmitHandler, so
    /// a submit event on the selected button invokes onClick as well.
    /// </summary>
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        void Press()
        {
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            Press();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        public Graphic graphic;
        public ToggleEvent onValueChanged = new ToggleEvent();
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] bool m_IsOn;
        public bool isOn { get { return m_IsOn; } set { Set(value, true); } }

        protected override void OnEnable() { base.OnEnable(); SetToggleGroup(m_Group, false); PlayEffect(); }
        protected override void OnDisable() { SetToggleGroup(null, false); base.OnDisable(); }

        void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            ToggleGroup old = m_Group;
            if (m_Group != null) m_Group.UnregisterToggle(this);
            if (setMemberValue) m_Group = newGroup;
            if (newGroup != null && IsActive()) newGroup.RegisterToggle(this);
            if (newGroup != null && newGroup != old && isOn && IsActive()) newGroup.NotifyToggleOn(this);
        }

        void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
            }
            PlayEffect();
            if (sendCallback) onValueChanged.Invoke(m_IsOn);
        }

        /// <summary>
        /// Sets the graphic's alpha at once. Unity fades it over 0.1 seconds when toggleTransition
        /// is Fade.
        /// </summary>
        void PlayEffect() { if (graphic != null) graphic.CrossFadeAlpha(m_IsOn ? 1f : 0f, 0, true); }

        /// <summary>
        /// Unity's Toggle also flips on a submit event through ISubmitHandler. This stub has no
        /// such handler, so only a left click flips it.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] bool m_AllowSwitchOff;
        readonly List<Toggle> m_Toggles = new List<Toggle>();
        public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in m_Toggles.ToArray()) if (t != toggle) t.isOn = false;
        }
        public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }
        public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
        public bool AnyTogglesOn() { return m_Toggles.Exists(t => t.isOn); }
    }

    /// <summary>Text is entered with UIActions.Type (or by setting text); the label and placeholder follow it.</summary>
    public class InputField : Selectable, IPointerClickHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] Text m_TextComponent;
        [SerializeField] Graphic m_Placeholder;
        [SerializeField] ContentType m_ContentType = ContentType.Standard;
        [SerializeField] InputType m_InputType = InputType.Standard;
        [SerializeField] CharacterValidation m_CharacterValidation = CharacterValidation.None;
        [SerializeField] LineType m_LineType = LineType.SingleLine;
        [SerializeField] char m_AsteriskChar = '*';
        [SerializeField] int m_CharacterLimit;
        [SerializeField] bool m_ReadOnly;
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] string m_Text = "";
        bool m_Focused;
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }

        /// <summary>Setting the text validates it, cuts it to characterLimit, updates the label and fires onValueChanged if it changed.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = Validate(value ?? "");
                if (m_CharacterLimit > 0 && v.Length > m_CharacterLimit) v = v.Substring(0, m_CharacterLimit);
                if (m_Text == v) { UpdateLabel(); return; }
                m_Text = v;
                UpdateLabel();
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        string Validate(string s)
        {
            CharacterValidation cv = m_CharacterValidation;
            if (m_ContentType == ContentType.IntegerNumber || m_ContentType == ContentType.Pin) cv = CharacterValidation.Integer;
            else if (m_ContentType == ContentType.DecimalNumber) cv = CharacterValidation.Decimal;
            else if (m_ContentType == ContentType.Alphanumeric) cv = CharacterValidation.Alphanumeric;
            if (cv == CharacterValidation.None && m_LineType != LineType.SingleLine) return s;
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (m_LineType == LineType.SingleLine && (c == '\n' || c == '\r')) continue;
                bool ok;
                switch (cv)
                {
                    case CharacterValidation.Integer: ok = char.IsDigit(c) || (c == '-' && sb.Length == 0); break;
                    case CharacterValidation.Decimal: ok = char.IsDigit(c) || (c == '-' && sb.Length == 0) || (c == '.' && sb.ToString().IndexOf('.') < 0); break;
                    case CharacterValidation.Alphanumeric: ok = char.IsLetterOrDigit(c); break;
                    // CharacterValidation Name and EmailAddress land here and keep every
                    // character. ContentType Name and EmailAddress set no validation at all. In
                    // Unity these restrict the allowed characters, and Name also capitalises the
                    // start of each word.
                    default: ok = true; break;
                }
                if (ok) sb.Append(c);
            }
            return sb.ToString();
        }

        void UpdateLabel()
        {
            if (m_TextComponent != null)
                m_TextComponent.text = m_InputType == InputType.Password || m_ContentType == ContentType.Password ? new string(m_AsteriskChar, m_Text.Length) : m_Text;
            if (m_Placeholder != null) m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
        }

        protected override void OnEnable() { base.OnEnable(); UpdateLabel(); }
        protected override void OnDisable() { m_Focused = false; base.OnDisable(); }

        public void ActivateInputField() { if (IsActive() && IsInteractable()) m_Focused = true; }
        /// <summary>Ends editing: fires onEndEdit with the text, as Unity does when the field loses focus.</summary>
        public void DeactivateInputField()
        {
            if (!m_Focused) return;
            m_Focused = false;
            UpdateLabel();
            m_OnEndEdit.Invoke(m_Text);
        }
        public override void OnSelect(BaseEventData eventData) { base.OnSelect(eventData); ActivateInputField(); }
        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            ActivateInputField();
        }

        /// <summary>Stand-in: what a user typing into the field does (focus, text, end of edit).</summary>
        internal bool TypeText(string value)
        {
            if (!IsActive() || !IsInteractable() || m_ReadOnly) return false;
            m_Focused = true;
            text = value;
            DeactivateInputField();
            return true;
        }
    }

    /// <summary>
    /// Has no handle, direction or drag handling, so pointer input never moves it. Its value
    /// changes only through code or a ScrollRect. Unity's Scrollbar changes its value when the
    /// handle is dragged or the track is clicked, and moves the handle to match the value.
    /// </summary>
    public class Scrollbar : Selectable
    {
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        [SerializeField] float m_Value;
        [SerializeField] float m_Size = 0.2f;
        [SerializeField] int m_NumberOfSteps;
        [SerializeField] ScrollEvent m_OnValueChanged = new ScrollEvent();
        public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); } }
        public ScrollEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public float value
        {
            get { float v = m_Value; if (m_NumberOfSteps > 1) v = Mathf.Round(v * (m_NumberOfSteps - 1)) / (m_NumberOfSteps - 1); return v; }
            set { Set(value, true); }
        }
        internal void Set(float v, bool sendCallback)
        {
            v = Mathf.Clamp01(v);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) m_OnValueChanged.Invoke(value);
        }
    }

    /// <summary>Dragging moves content.anchoredPosition (clamped or rubber-banded per movementType); inertia and the
    /// elastic spring run in LateUpdate, which also fires onValueChanged when the position changed.</summary>
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] float m_Elasticity = 0.1f;
        [SerializeField] bool m_Inertia = true;
        [SerializeField] float m_DecelerationRate = 0.135f;
        [SerializeField] float m_ScrollSensitivity = 1;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] Scrollbar m_HorizontalScrollbar;
        [SerializeField] Scrollbar m_VerticalScrollbar;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        Vector2 m_PointerStartLocalCursor, m_ContentStartPosition, m_Velocity, m_PrevPosition;
        Bounds m_ContentBounds, m_ViewBounds, m_PrevContentBounds, m_PrevViewBounds;
        bool m_Dragging, m_HasPrev;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : transform as RectTransform; } }
        void SetHorizontalFromBar(float v) { SetNormalizedPosition(v, 0); }
        void SetVerticalFromBar(float v) { SetNormalizedPosition(v, 1); }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (m_HorizontalScrollbar != null) m_HorizontalScrollbar.onValueChanged.AddListener(SetHorizontalFromBar);
            if (m_VerticalScrollbar != null) m_VerticalScrollbar.onValueChanged.AddListener(SetVerticalFromBar);
        }
        protected override void OnDisable()
        {
            if (m_HorizontalScrollbar != null) m_HorizontalScrollbar.onValueChanged.RemoveListener(SetHorizontalFromBar);
            if (m_VerticalScrollbar != null) m_VerticalScrollbar.onValueChanged.RemoveListener(SetVerticalFromBar);
            m_Dragging = false;
            m_Velocity = Vector2.zero;
            base.OnDisable();
        }

        public override bool IsActive() { return base.IsActive() && m_Content != null; }
        public virtual void StopMovement() { m_Velocity = Vector2.zero; }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            m_Velocity = Vector2.zero;
        }
        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            UpdateBounds();
            m_PointerStartLocalCursor = Vector2.zero;
            UIGeometry.ScreenToLocal(viewRect, eventData.position, UIGeometry.EventCamera(viewRect), out m_PointerStartLocalCursor);
            m_ContentStartPosition = m_Content.anchoredPosition;
            m_Dragging = true;
        }
        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            m_Dragging = false;
        }
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            Vector2 localCursor;
            if (!UIGeometry.ScreenToLocal(viewRect, eventData.position, UIGeometry.EventCamera(viewRect), out localCursor)) return;
            UpdateBounds();
            Vector2 pointerDelta = localCursor - m_PointerStartLocalCursor;
            Vector2 position = m_ContentStartPosition + pointerDelta;
            Vector2 offset = CalculateOffset(position - m_Content.anchoredPosition);
            position += offset;
            if (m_MovementType == MovementType.Elastic)
            {
                if (offset.x != 0) position.x = position.x - RubberDelta(offset.x, m_ViewBounds.size.x);
                if (offset.y != 0) position.y = position.y - RubberDelta(offset.y, m_ViewBounds.size.y);
            }
            SetContentAnchoredPosition(position);
        }
        public virtual void OnScroll(PointerEventData data)
        {
            if (!IsActive()) return;
            UpdateBounds();
            Vector2 delta = data.scrollDelta;
            delta.y *= -1;
            if (m_Vertical && !m_Horizontal) { if (Math.Abs(delta.x) > Math.Abs(delta.y)) delta.y = delta.x; delta.x = 0; }
            if (m_Horizontal && !m_Vertical) { if (Math.Abs(delta.y) > Math.Abs(delta.x)) delta.x = delta.y; delta.y = 0; }
            Vector2 position = m_Content.anchoredPosition + delta * m_ScrollSensitivity;
            if (m_MovementType == MovementType.Clamped) position += CalculateOffset(position - m_Content.anchoredPosition);
            SetContentAnchoredPosition(position);
            UpdateBounds();
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position != m_Content.anchoredPosition) { m_Content.anchoredPosition = position; UpdateBounds(); }
        }

        protected virtual void LateUpdate()
        {
            if (m_Content == null) return;
            UpdateBounds();
            float dt = Time.unscaledDeltaTime;
            if (dt <= 0) dt = EngineLoop.FrameTime;
            Vector2 offset = CalculateOffset(Vector2.zero);
            if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero))
            {
                Vector2 position = m_Content.anchoredPosition;
                for (int axis = 0; axis < 2; axis++)
                {
                    if (m_MovementType == MovementType.Elastic && offset[axis] != 0)
                    {
                        float speed = m_Velocity[axis];
                        position[axis] = SmoothDamp(m_Content.anchoredPosition[axis], m_Content.anchoredPosition[axis] + offset[axis], ref speed, m_Elasticity, dt);
                        if (Math.Abs(speed) < 1) speed = 0;
                        m_Velocity[axis] = speed;
                    }
                    else if (m_Inertia)
                    {
                        m_Velocity[axis] *= (float)Math.Pow(m_DecelerationRate, dt);
                        if (Math.Abs(m_Velocity[axis]) < 1) m_Velocity[axis] = 0;
                        position[axis] += m_Velocity[axis] * dt;
                    }
                    else m_Velocity[axis] = 0;
                }
                if (m_MovementType == MovementType.Clamped)
                {
                    offset = CalculateOffset(position - m_Content.anchoredPosition);
                    position += offset;
                }
                SetContentAnchoredPosition(position);
            }
            if (m_Dragging && m_Inertia && m_HasPrev)
            {
                Vector2 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / dt;
                m_Velocity = Vector2.Lerp(m_Velocity, newVelocity, dt * 10);
            }
            if (!m_HasPrev || !SameBounds(m_ViewBounds, m_PrevViewBounds) || !SameBounds(m_ContentBounds, m_PrevContentBounds) || m_Content.anchoredPosition != m_PrevPosition)
            {
                bool first = !m_HasPrev;
                UpdateScrollbars();
                UpdatePrevData();
                if (!first) m_OnValueChanged.Invoke(normalizedPosition);
            }
        }

        static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float deltaTime)
        {
            smoothTime = Math.Max(0.0001f, smoothTime);
            float omega = 2f / smoothTime, x = omega * deltaTime, exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - target, temp = (currentVelocity + omega * change) * deltaTime;
            currentVelocity = (currentVelocity - omega * temp) * exp;
            float output = target + (change + temp) * exp;
            if (target - current > 0 == output > target) { output = target; currentVelocity = (output - target) / deltaTime; }
            return output;
        }
        static bool SameBounds(Bounds a, Bounds b) { return a.center == b.center && a.size == b.size; }
        void UpdatePrevData()
        {
            m_PrevPosition = m_Content == null ? Vector2.zero : m_Content.anchoredPosition;
            m_PrevViewBounds = m_ViewBounds; m_PrevContentBounds = m_ContentBounds; m_HasPrev = true;
        }
        void UpdateScrollbars()
        {
            if (m_HorizontalScrollbar != null)
            {
                m_HorizontalScrollbar.size = m_ContentBounds.size.x > 0 ? Mathf.Clamp01(m_ViewBounds.size.x / m_ContentBounds.size.x) : 1;
                m_HorizontalScrollbar.Set(horizontalNormalizedPosition, false);
            }
            if (m_VerticalScrollbar != null)
            {
                m_VerticalScrollbar.size = m_ContentBounds.size.y > 0 ? Mathf.Clamp01(m_ViewBounds.size.y / m_ContentBounds.size.y) : 1;
                m_VerticalScrollbar.Set(verticalNormalizedPosition, false);
            }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }
        public float horizontalNormalizedPosition
        {
            get
            {
                UpdateBounds();
                if (m_ContentBounds.size.x <= m_ViewBounds.size.x) return m_ViewBounds.min.x > m_ContentBounds.min.x ? 1 : 0;
                return (m_ViewBounds.min.x - m_ContentBounds.min.x) / (m_ContentBounds.size.x - m_ViewBounds.size.x);
            }
            set { SetNormalizedPosition(value, 0); }
        }
        public float verticalNormalizedPosition
        {
            get
            {
                UpdateBounds();
                if (m_ContentBounds.size.y <= m_ViewBounds.size.y) return m_ViewBounds.min.y > m_ContentBounds.min.y ? 1 : 0;
                return (m_ViewBounds.min.y - m_ContentBounds.min.y) / (m_ContentBounds.size.y - m_ViewBounds.size.y);
            }
            set { SetNormalizedPosition(value, 1); }
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            UILayout.Rebuild(m_Content);
            UpdateBounds();
            float hiddenLength = m_ContentBounds.size[axis] - m_ViewBounds.size[axis];
            float contentBoundsMinPosition = m_ViewBounds.min[axis] - value * hiddenLength;
            float newLocalPosition = m_Content.localPosition[axis] + contentBoundsMinPosition - m_ContentBounds.min[axis];
            Vector3 localPosition = m_Content.localPosition;
            if (Math.Abs(localPosition[axis] - newLocalPosition) > 0.01f)
            {
                localPosition[axis] = newLocalPosition;
                m_Content.localPosition = localPosition;
                m_Velocity[axis] = 0;
                UpdateBounds();
            }
        }

        static float RubberDelta(float overStretching, float viewSize)
        {
            if (viewSize == 0) return 0;
            return (1 - (1 / ((Math.Abs(overStretching) * 0.55f / viewSize) + 1))) * viewSize * Math.Sign(overStretching);
        }

        protected void UpdateBounds()
        {
            RectTransform vr = viewRect;
            if (vr == null) return;
            Rect r = vr.rect;
            m_ViewBounds = new Bounds(r.center, r.size);
            m_ContentBounds = GetBounds();
            if (m_Content == null) return;
            Vector3 contentSize = m_ContentBounds.size, contentPos = m_ContentBounds.center;
            Vector2 contentPivot = m_Content.pivot;
            Vector3 excess = m_ViewBounds.size - contentSize;
            if (excess.x > 0) { contentPos.x -= excess.x * (contentPivot.x - 0.5f); contentSize.x = m_ViewBounds.size.x; }
            if (excess.y > 0) { contentPos.y -= excess.y * (contentPivot.y - 0.5f); contentSize.y = m_ViewBounds.size.y; }
            m_ContentBounds.size = contentSize;
            m_ContentBounds.center = contentPos;
        }

        readonly Vector3[] m_Corners = new Vector3[4];
        Bounds GetBounds()
        {
            if (m_Content == null) return new Bounds();
            m_Content.GetWorldCorners(m_Corners);
            RectTransform vr = viewRect;
            Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
            for (int j = 0; j < 4; j++)
            {
                Vector3 v = vr.InverseTransformPoint(m_Corners[j]);
                vMin = Vector3.Min(v, vMin);
                vMax = Vector3.Max(v, vMax);
            }
            Bounds b = new Bounds(vMin, Vector3.zero);
            b.Encapsulate(vMax);
            return b;
        }

        Vector2 CalculateOffset(Vector2 delta)
        {
            Vector2 offset = Vector2.zero;
            if (m_MovementType == MovementType.Unrestricted) return offset;
            Vector2 min = m_ContentBounds.min, max = m_ContentBounds.max;
            if (m_Horizontal)
            {
                min.x += delta.x; max.x += delta.x;
                if (min.x > m_ViewBounds.min.x) offset.x = m_ViewBounds.min.x - min.x;
                else if (max.x < m_ViewBounds.max.x) offset.x = m_ViewBounds.max.x - max.x;
            }
            if (m_Vertical)
            {
                min.y += delta.y; max.y += delta.y;
                if (max.y < m_ViewBounds.max.y) offset.y = m_ViewBounds.max.y - max.y;
                else if (min.y > m_ViewBounds.min.y) offset.y = m_ViewBounds.min.y - min.y;
            }
            return offset;
        }
    }

    // ---------------------------------------------------------------- Masks, effects, canvas parts

    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour, IRaycastFilter
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        /// <summary>Points outside the mask's rect do not reach the graphics under it.</summary>
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return !isActiveAndEnabled || UIGeometry.ContainsScreenPoint(rectTransform, sp, eventCamera); }
    }

    [RequireComponent(typeof(RectTransform))]
    public class RectMask2D : UIBehaviour, IRaycastFilter
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return !isActiveAndEnabled || UIGeometry.ContainsScreenPoint(rectTransform, sp, eventCamera); }
    }

    /// <summary>
    /// Declares no members here. Unity's IMeshModifier has ModifyMesh, which a Graphic calls on
    /// each modifier on its object when it rebuilds its mesh.
    /// </summary>
    public interface IMeshModifier
    {
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        protected override void OnEnable() { base.OnEnable(); if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); base.OnDisable(); }
    }

    /// <summary>
    /// Adds nothing here: no effectColor, effectDistance or extra vertices. Unity's Shadow, and
    /// Outline derived from it, copy the graphic's vertices to draw an offset copy.
    /// </summary>
    public class Shadow : BaseMeshEffect
    {
    }

    public class Outline : Shadow
    {
    }

    /// <summary>
    /// Only Clear and Dispose exist here, and the lists are never filled. Unity's VertexHelper also
    /// offers AddVert, AddTriangle, PopulateUIVertex and FillMesh.
    /// </summary>
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        readonly List<int> m_Indices = new List<int>();
        public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
        public void Dispose() { Clear(); }
    }

    /// <summary>Scales its root canvas: the canvas is Screen/scaleFactor units wide and high (see UILayout).</summary>
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters, Millimeters, Inches, Points, Picas }

        [SerializeField] ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
        [SerializeField] float m_ScaleFactor = 1;
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800, 600);
        [SerializeField] ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        [SerializeField] float m_MatchWidthOrHeight;
        [SerializeField] Unit m_PhysicalUnit = Unit.Points;
        [SerializeField] float m_FallbackScreenDPI = 96;
        [SerializeField] float m_DefaultSpriteDPI = 96;
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }

        /// <summary>Unity's formulas: MatchWidthOrHeight blends log2 of the width and height ratios.</summary>
        internal float ComputeScaleFactor(Vector2 screen)
        {
            switch (m_UiScaleMode)
            {
                case ScaleMode.ScaleWithScreenSize:
                    if (m_ReferenceResolution.x <= 0 || m_ReferenceResolution.y <= 0) return 1;
                    float wr = screen.x / m_ReferenceResolution.x, hr = screen.y / m_ReferenceResolution.y;
                    switch (m_ScreenMatchMode)
                    {
                        case ScreenMatchMode.Expand: return Math.Min(wr, hr);
                        case ScreenMatchMode.Shrink: return Math.Max(wr, hr);
                        default:
                            float lw = (float)Math.Log(wr, 2), lh = (float)Math.Log(hr, 2);
                            return (float)Math.Pow(2, Mathf.Lerp(lw, lh, m_MatchWidthOrHeight));
                    }
                case ScaleMode.ConstantPhysicalSize:
                    float dpi = Screen.dpi > 0 ? Screen.dpi : m_FallbackScreenDPI;
                    float target = m_PhysicalUnit == Unit.Centimeters ? 2.54f : m_PhysicalUnit == Unit.Millimeters ? 25.4f : m_PhysicalUnit == Unit.Inches ? 1 : m_PhysicalUnit == Unit.Points ? 72 : 6;
                    // Reduces to dpi / m_DefaultSpriteDPI. For Points at 96 dpi with a sprite DPI
                    // of 96, that is 96/72 * 72/96 = 1. Unity's scale factor is dpi / target
                    // (96/72 ≈ 1.33), and the sprite DPI only changes the canvas's
                    // referencePixelsPerUnit by target / m_DefaultSpriteDPI.
                    return dpi / target * (m_DefaultSpriteDPI > 0 ? target / m_DefaultSpriteDPI : 1);
                default:
                    return m_ScaleFactor;
            }
        }
    }

    /// <summary>
    /// Adds nothing to BaseRaycaster here. Unity's GraphicRaycaster overrides Raycast to gather the
    /// graphics under the pointer, sorted by depth, and has ignoreReversedGraphics and
    /// blockingObjects settings.
    /// </summary>
    public class GraphicRaycaster : BaseRaycaster
    {
    }

    // ---------------------------------------------------------------- Layout

    public interface ILayoutElement
    {
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        [SerializeField] bool m_IgnoreLayout;
        [SerializeField] float m_MinWidth = -1, m_MinHeight = -1, m_PreferredWidth = -1, m_PreferredHeight = -1, m_FlexibleWidth = -1, m_FlexibleHeight = -1;
        [SerializeField] int m_LayoutPriority = 1;
        public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
        public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
        public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
        public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
        public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
        public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
        public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
        public virtual int layoutPriority { get { return m_LayoutPriority; } set { m_LayoutPriority = value; } }
    }

    /// <summary>Lays out its active children (those without LayoutElement.ignoreLayout); run by UILayout each frame.</summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
        protected RectTransform rectTransform { get { return transform as RectTransform; } }
        protected List<RectTransform> rectChildren
        {
            get
            {
                List<RectTransform> l = new List<RectTransform>();
                for (int i = 0; i < transform.childCount; i++)
                {
                    RectTransform rt = transform.GetChild(i) as RectTransform;
                    if (rt == null || !rt.gameObject.activeInHierarchy) continue;
                    LayoutElement le = rt.GetComponent<LayoutElement>();
                    if (le != null && le.enabled && le.ignoreLayout) continue;
                    l.Add(rt);
                }
                return l;
            }
        }

        /// <summary>Preferred size of the whole group (with padding) from its children.</summary>
        internal abstract Vector2 PreferredSize();
        internal virtual Vector2 MinSize() { return PreferredSize(); }
        internal abstract void Arrange();
        public virtual float minWidth { get { return MinSize().x; } }
        public virtual float preferredWidth { get { return PreferredSize().x; } }
        /// <summary>
        /// Fixed at -1, so UILayout.Property skips the group and a parent layout sees flexible 0
        /// unless another element on the object sets it. Unity's horizontal and vertical groups
        /// report the flexible size summed or maxed from their children.
        /// </summary>
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return MinSize().y; } }
        public virtual float preferredHeight { get { return PreferredSize().y; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }

        protected float GetAlignmentOnAxis(int axis) { return axis == 0 ? ((int)m_ChildAlignment % 3) * 0.5f : ((int)m_ChildAlignment / 3) * 0.5f; }
        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float requiredSpace = requiredSpaceWithoutPadding + (axis == 0 ? m_Padding.horizontal : m_Padding.vertical);
            float availableSpace = rectTransform.rect.size[axis];
            return (axis == 0 ? m_Padding.left : m_Padding.top) + (availableSpace - requiredSpace) * GetAlignmentOnAxis(axis);
        }
        /// <summary>Places a child by its inset from the left (axis 0) or top (axis 1) edge, anchoring it there as Unity does.</summary>
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            if (rect == null) return;
            Vector2 ap = rect.anchoredPosition, sd = rect.sizeDelta, amin = rect.anchorMin, amax = rect.anchorMax;
            float a = axis == 0 ? 0 : 1;
            float wantPos = axis == 0 ? pos + size * rect.pivot.x : -pos - size * (1 - rect.pivot.y);
            if (amin[axis] == a && amax[axis] == a && Math.Abs(sd[axis] - size) < 1e-4f && Math.Abs(ap[axis] - wantPos) < 1e-4f) return;
            rect.SetInsetAndSizeFromParentEdge(axis == 0 ? RectTransform.Edge.Left : RectTransform.Edge.Top, pos, size);
        }
        /// <summary>
        /// Keeps the child's current rect size. Unity's two-argument SetChildAlongAxis keeps
        /// sizeDelta instead, which differs for a child whose anchors are spread apart.
        /// </summary>
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos) { if (rect != null) SetChildAlongAxis(rect, axis, pos, rect.rect.size[axis]); }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        [SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
        [SerializeField] protected Axis m_StartAxis = Axis.Horizontal;
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100, 100);
        [SerializeField] protected Vector2 m_Spacing = Vector2.zero;
        [SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
        [SerializeField] protected int m_ConstraintCount = 2;
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public Constraint constraint { get { return m_Constraint; } set { m_Constraint = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Math.Max(1, value); } }

        int FlexibleCount(int axis)
        {
            float step = m_CellSize[axis] + m_Spacing[axis];
            if (step <= 0) return int.MaxValue;
            float size = rectTransform.rect.size[axis] - (axis == 0 ? m_Padding.horizontal : m_Padding.vertical);
            return Math.Max(1, (int)Math.Floor((size + m_Spacing[axis] + 0.001f) / step));
        }

        internal override Vector2 PreferredSize()
        {
            int n = rectChildren.Count;
            int cols, rows;
            if (m_Constraint == Constraint.FixedColumnCount) { cols = m_ConstraintCount; rows = (int)Math.Ceiling(n / (float)m_ConstraintCount - 0.001f); }
            else if (m_Constraint == Constraint.FixedRowCount) { rows = m_ConstraintCount; cols = (int)Math.Ceiling(n / (float)m_ConstraintCount - 0.001f); }
            else { cols = (int)Math.Ceiling(Math.Sqrt(n)); int fx = FlexibleCount(0); rows = fx == int.MaxValue ? 1 : (int)Math.Ceiling(n / (float)fx); }
            return new Vector2(m_Padding.horizontal + (m_CellSize.x + m_Spacing.x) * cols - m_Spacing.x,
                               m_Padding.vertical + (m_CellSize.y + m_Spacing.y) * rows - m_Spacing.y);
        }
        internal override Vector2 MinSize()
        {
            Vector2 p = PreferredSize();
            if (m_Constraint == Constraint.Flexible) p.x = m_Padding.horizontal + m_CellSize.x;
            return p;
        }

        internal override void Arrange()
        {
            List<RectTransform> children = rectChildren;
            int n = children.Count;
            if (n == 0) return;
            int cellCountX = 1, cellCountY = 1;
            if (m_Constraint == Constraint.FixedColumnCount)
            {
                cellCountX = m_ConstraintCount;
                if (n > cellCountX) cellCountY = n / cellCountX + (n % cellCountX > 0 ? 1 : 0);
            }
            else if (m_Constraint == Constraint.FixedRowCount)
            {
                cellCountY = m_ConstraintCount;
                if (n > cellCountY) cellCountX = n / cellCountY + (n % cellCountY > 0 ? 1 : 0);
            }
            else { cellCountX = FlexibleCount(0); cellCountY = FlexibleCount(1); }

            int cornerX = (int)m_StartCorner % 2, cornerY = (int)m_StartCorner / 2;
            int cellsPerMainAxis, actualX, actualY;
            if (m_StartAxis == Axis.Horizontal)
            {
                cellsPerMainAxis = cellCountX;
                actualX = Mathf.Clamp(cellCountX, 1, n);
                actualY = Mathf.Clamp(cellCountY, 1, (int)Math.Ceiling(n / (float)cellsPerMainAxis));
            }
            else
            {
                cellsPerMainAxis = cellCountY;
                actualY = Mathf.Clamp(cellCountY, 1, n);
                actualX = Mathf.Clamp(cellCountX, 1, (int)Math.Ceiling(n / (float)cellsPerMainAxis));
            }
            Vector2 required = new Vector2(actualX * m_CellSize.x + (actualX - 1) * m_Spacing.x, actualY * m_CellSize.y + (actualY - 1) * m_Spacing.y);
            Vector2 start = new Vector2(GetStartOffset(0, required.x), GetStartOffset(1, required.y));
            for (int i = 0; i < n; i++)
            {
                int px, py;
                if (m_StartAxis == Axis.Horizontal) { px = i % cellsPerMainAxis; py = i / cellsPerMainAxis; }
                else { px = i / cellsPerMainAxis; py = i % cellsPerMainAxis; }
                if (cornerX == 1) px = actualX - 1 - px;
                if (cornerY == 1) py = actualY - 1 - py;
                SetChildAlongAxis(children[i], 0, start.x + (m_CellSize.x + m_Spacing.x) * px, m_CellSize.x);
                SetChildAlongAxis(children[i], 1, start.y + (m_CellSize.y + m_Spacing.y) * py, m_CellSize.y);
            }
        }
    }

    /// <summary>Children keep their sizes unless childControlWidth/Height is on (then they get their preferred sizes);
    /// childForceExpand shares out spare room (off by default here, so children sit packed by spacing/padding).</summary>
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildForceExpandWidth;
        [SerializeField] protected bool m_ChildForceExpandHeight;
        [SerializeField] protected bool m_ChildControlWidth;
        [SerializeField] protected bool m_ChildControlHeight;

        internal abstract bool IsVertical { get; }

        void GetChildSizes(RectTransform child, int axis, out float min, out float preferred, out float flexible)
        {
            bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            // Takes the child's rect size. Unity's GetChildSizes reads child.sizeDelta here, and
            // the offset in the cell also uses sizeDelta in Unity. The two differ when anchors are
            // spread: stretched anchors under a 200-wide parent give sizeDelta 0 but a rect 200
            // wide.
            if (!control) { min = preferred = child.rect.size[axis]; flexible = 0; }
            else { min = UILayout.GetMinSize(child, axis); preferred = UILayout.GetPreferredSize(child, axis); flexible = UILayout.GetFlexibleSize(child, axis); }
            if (axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight) flexible = Math.Max(flexible, 1);
        }

        void Totals(List<RectTransform> children, int axis, out float totalMin, out float totalPreferred, out float totalFlexible)
        {
            float pad = axis == 0 ? m_Padding.horizontal : m_Padding.vertical;
            totalMin = pad; totalPreferred = pad; totalFlexible = 0;
            bool alongOther = IsVertical ^ (axis == 1);
            foreach (RectTransform c in children)
            {
                float mn, pr, fl;
                GetChildSizes(c, axis, out mn, out pr, out fl);
                if (alongOther) { totalMin = Math.Max(mn + pad, totalMin); totalPreferred = Math.Max(pr + pad, totalPreferred); totalFlexible = Math.Max(fl, totalFlexible); }
                else { totalMin += mn + m_Spacing; totalPreferred += pr + m_Spacing; totalFlexible += fl; }
            }
            if (!alongOther && children.Count > 0) { totalMin -= m_Spacing; totalPreferred -= m_Spacing; }
            totalPreferred = Math.Max(totalMin, totalPreferred);
        }

        internal override Vector2 PreferredSize()
        {
            List<RectTransform> ch = rectChildren;
            float mn, fl, px, py;
            Totals(ch, 0, out mn, out px, out fl);
            Totals(ch, 1, out mn, out py, out fl);
            return new Vector2(px, py);
        }
        internal override Vector2 MinSize()
        {
            List<RectTransform> ch = rectChildren;
            float mx, my, pr, fl;
            Totals(ch, 0, out mx, out pr, out fl);
            Totals(ch, 1, out my, out pr, out fl);
            return new Vector2(mx, my);
        }

        internal override void Arrange()
        {
            List<RectTransform> ch = rectChildren;
            SetChildrenAlongAxis(ch, 0);
            SetChildrenAlongAxis(ch, 1);
        }

        void SetChildrenAlongAxis(List<RectTransform> children, int axis)
        {
            float size = rectTransform.rect.size[axis];
            bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            float alignmentOnAxis = GetAlignmentOnAxis(axis);
            bool alongOther = IsVertical ^ (axis == 1);
            if (alongOther)
            {
                float innerSize = size - (axis == 0 ? m_Padding.horizontal : m_Padding.vertical);
                foreach (RectTransform child in children)
                {
                    float mn, pr, fl;
                    GetChildSizes(child, axis, out mn, out pr, out fl);
                    float requiredSpace = Mathf.Clamp(innerSize, mn, fl > 0 ? size : pr);
                    float startOffset = GetStartOffset(axis, requiredSpace);
                    if (control) SetChildAlongAxis(child, axis, startOffset, requiredSpace);
                    else SetChildAlongAxis(child, axis, startOffset + (requiredSpace - child.rect.size[axis]) * alignmentOnAxis);
                }
                return;
            }
            float totalMin, totalPreferred, totalFlexible;
            Totals(children, axis, out totalMin, out totalPreferred, out totalFlexible);
            float pos = axis == 0 ? m_Padding.left : m_Padding.top;
            if (totalFlexible == 0 && totalPreferred < size)
                pos = GetStartOffset(axis, totalPreferred - (axis == 0 ? m_Padding.horizontal : m_Padding.vertical));
            float minMaxLerp = 0;
            if (totalMin != totalPreferred) minMaxLerp = Mathf.Clamp01((size - totalMin) / (totalPreferred - totalMin));
            float itemFlexibleMultiplier = 0;
            if (size > totalPreferred && totalFlexible > 0) itemFlexibleMultiplier = (size - totalPreferred) / totalFlexible;
            foreach (RectTransform child in children)
            {
                float mn, pr, fl;
                GetChildSizes(child, axis, out mn, out pr, out fl);
                float childSize = Mathf.Lerp(mn, pr, minMaxLerp) + fl * itemFlexibleMultiplier;
                if (control) SetChildAlongAxis(child, axis, pos, childSize);
                else SetChildAlongAxis(child, axis, pos + (childSize - child.rect.size[axis]) * alignmentOnAxis);
                pos += childSize + m_Spacing;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { internal override bool IsVertical { get { return false; } } }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { internal override bool IsVertical { get { return true; } } }

    /// <summary>Sizes its RectTransform to the min or preferred size of what is on it (layout group, Text, Image, LayoutElement).</summary>
    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        [SerializeField] protected FitMode m_HorizontalFit = FitMode.Unconstrained;
        [SerializeField] protected FitMode m_VerticalFit = FitMode.Unconstrained;
        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; } }

        internal void Fit(int axis)
        {
            RectTransform rt = transform as RectTransform;
            FitMode mode = axis == 0 ? m_HorizontalFit : m_VerticalFit;
            if (rt == null || mode == FitMode.Unconstrained) return;
            float size = mode == FitMode.MinSize ? UILayout.GetMinSize(rt, axis) : UILayout.GetPreferredSize(rt, axis);
            if (Math.Abs(rt.rect.size[axis] - size) < 1e-4f) return;
            rt.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
        }
    }

    /// <summary>Stand-in: the per-frame UI pass (root canvases sized to the screen, then layout) and the layout sizes.</summary>
    internal static class UILayout
    {
        // ---- Root canvases ----
        internal static void UpdateCanvases()
        {
            foreach (GameObject root in EngineLoop.RootObjects())
                if (root.activeInHierarchy) FindRootCanvases(root.transform);
        }

        static void FindRootCanvases(Transform t)
        {
            Canvas c = null;
            foreach (Component comp in t.gameObject.m_Components) { c = comp as Canvas; if (c != null && !c.m_Destroyed) break; c = null; }
            if (c != null) { SizeRootCanvas(c); return; }
            foreach (Transform ch in t.m_Children.ToArray()) if (ch.gameObject.m_ActiveSelf) FindRootCanvases(ch);
        }

        /// <summary>Overlay: Screen/scale units centred at the screen's centre, so world units are pixels. Camera: in front
        /// of the camera at planeDistance, filling its view. World space: left alone.</summary>
        internal static void SizeRootCanvas(Canvas c)
        {
            if (c.renderMode == RenderMode.WorldSpace) return;
            GameObject go = c.gameObject;
            if (!(go.transform is RectTransform)) go.SwapToRectTransform();
            RectTransform rt = (RectTransform)go.transform;
            Camera cam = c.renderMode == RenderMode.ScreenSpaceCamera ? c.worldCamera : null;
            Rect pixels = cam != null ? cam.pixelRect : new Rect(0, 0, Screen.width, Screen.height);
            CanvasScaler scaler = go.GetComponent<CanvasScaler>();
            if (scaler != null && scaler.enabled) c.scaleFactor = scaler.ComputeScaleFactor(pixels.size);
            float sf = c.scaleFactor > 0 ? c.scaleFactor : 1;
            Vector2 size = pixels.size / sf;

            if (rt.anchorMin != Vector2.zero) rt.anchorMin = Vector2.zero;
            if (rt.anchorMax != Vector2.zero) rt.anchorMax = Vector2.zero;
            if (rt.pivot != new Vector2(0.5f, 0.5f)) rt.pivot = new Vector2(0.5f, 0.5f);
            if (rt.sizeDelta != size) rt.sizeDelta = size;

            Vector3 pos; Quaternion rot; float scale;
            if (cam == null) { pos = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0); rot = Quaternion.identity; scale = sf; }
            else
            {
                float d = c.planeDistance;
                Transform ct = cam.transform;
                pos = ct.position + ct.forward * d;
                rot = ct.rotation;
                float worldHeight = cam.orthographic ? 2 * cam.orthographicSize : 2 * d * (float)Math.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
                scale = size.y > 0 ? worldHeight / size.y : 1;
            }
            Transform parent = rt.parent;
            Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
            Vector3 ls = new Vector3(ps.x == 0 ? scale : scale / ps.x, ps.y == 0 ? scale : scale / ps.y, ps.z == 0 ? scale : scale / ps.z);
            // A camera under its own canvas keeps its place in the world while the canvas moves in front of it.
            bool camInside = cam != null && cam.transform.IsChildOf(rt);
            Vector3 camPos = camInside ? cam.transform.position : Vector3.zero;
            Quaternion camRot = camInside ? cam.transform.rotation : Quaternion.identity;
            bool moved = false;
            if ((rt.localScale - ls).sqrMagnitude > 1e-12f) { rt.localScale = ls; moved = true; }
            if (Quaternion.Angle(rt.rotation, rot) > 1e-3f) { rt.rotation = rot; moved = true; }
            if ((rt.position - pos).sqrMagnitude > 1e-8f) { rt.position = pos; moved = true; }
            if (camInside && moved) { cam.transform.rotation = camRot; cam.transform.position = camPos; }
        }

        // ---- Layout ----
        struct Node { public RectTransform rt; public ContentSizeFitter fitter; public LayoutGroup group; }

        /// <summary>Layout of every active object (or of one subtree): fitters and groups, children before parents, twice so
        /// that sizes given by a parent reach the children's own layout.</summary>
        internal static void Run(Transform subtree)
        {
            List<Node> nodes = new List<Node>();
            if (subtree != null) { if (subtree.gameObject.activeInHierarchy) Collect(subtree, nodes); }
            else foreach (GameObject root in EngineLoop.RootObjects()) if (root.activeInHierarchy) Collect(root.transform, nodes);
            if (nodes.Count == 0) return;
            for (int pass = 0; pass < 2; pass++)
                foreach (Node n in nodes)
                {
                    if (n.rt.m_Destroyed) continue;
                    try
                    {
                        if (n.fitter != null) { n.fitter.Fit(0); n.fitter.Fit(1); }
                        if (n.group != null) n.group.Arrange();
                    }
                    catch (Exception e) { Debug.LogException(e); }
                }
        }
        internal static void Rebuild(RectTransform root) { if (root != null) Run(root); }

        static void Collect(Transform t, List<Node> nodes)
        {
            foreach (Transform ch in t.m_Children.ToArray()) if (ch.gameObject.m_ActiveSelf) Collect(ch, nodes);
            RectTransform rt = t as RectTransform;
            if (rt == null) return;
            Node n = new Node { rt = rt };
            foreach (Component c in t.gameObject.m_Components)
            {
                if (c.m_Destroyed) continue;
                if (n.fitter == null && c is ContentSizeFitter && ((Behaviour)c).enabled) n.fitter = (ContentSizeFitter)c;
                if (n.group == null && c is LayoutGroup && ((Behaviour)c).enabled) n.group = (LayoutGroup)c;
            }
            if (n.fitter != null || n.group != null) nodes.Add(n);
        }

        // ---- Sizes (Unity's LayoutUtility: highest layoutPriority wins; values below 0 are ignored) ----
        static float Property(RectTransform rt, Func<ILayoutElement, float> get, float fallback)
        {
            float best = fallback; int bestPriority = int.MinValue;
            foreach (Component c in rt.gameObject.m_Components)
            {
                ILayoutElement e = c as ILayoutElement;
                if (e == null || c.m_Destroyed) continue;
                if (c is Behaviour && !((Behaviour)c).isActiveAndEnabled) continue;
                float v = get(e);
                if (v < 0) continue;
                int p = e.layoutPriority;
                if (p > bestPriority) { best = v; bestPriority = p; }
                else if (p == bestPriority && v > best) best = v;
            }
            return best;
        }
        internal static float GetMinSize(RectTransform rt, int axis) { return axis == 0 ? Property(rt, e => e.minWidth, 0) : Property(rt, e => e.minHeight, 0); }
        internal static float GetPreferredSize(RectTransform rt, int axis)
        {
            return axis == 0 ? Math.Max(Property(rt, e => e.minWidth, 0), Property(rt, e => e.preferredWidth, 0))
                             : Math.Max(Property(rt, e => e.minHeight, 0), Property(rt, e => e.preferredHeight, 0));
        }
        internal static float GetFlexibleSize(RectTransform rt, int axis) { return axis == 0 ? Property(rt, e => e.flexibleWidth, 0) : Property(rt, e => e.flexibleHeight, 0); }
    }
}
