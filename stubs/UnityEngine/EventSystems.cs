// Stand-in for Unity's EventSystems (UnityEngine.EventSystems): EventSystem, pointer events, the handler interfaces, and the input module's work.
// Each frame, before Update, Input's mouse (button 0, position, scroll wheel) is raycast against the UI and dispatched as
// Unity's StandaloneInputModule does: down/up/click, enter/exit, begin-drag/drag/end-drag/drop (after a 10 px threshold), scroll.
// Dispatch needs no EventSystem object; EventSystem.current is, as in Unity, the first enabled EventSystem component.
// UIActions at the bottom is stand-in API for the host and the tests.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

    public abstract class AbstractEventData
    {
        protected bool m_Used;
        public virtual void Reset() { m_Used = false; }
    }

    public class BaseEventData : AbstractEventData
    {
        internal EventSystem m_EventSystem;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        GameObject m_PointerPress;
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public GameObject pointerEnter { get; set; }
        public GameObject lastPress { get; private set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public List<GameObject> hovered = new List<GameObject>();
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; } = -1;
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool useDragThreshold { get; set; } = true;
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        public GameObject pointerPress
        {
            get { return m_PointerPress; }
            set { if (m_PointerPress == value) return; lastPress = m_PointerPress; m_PointerPress = value; }
        }
        public bool IsPointerMoving() { return delta.sqrMagnitude > 0; }
        public override string ToString()
        {
            return "<b>Position</b>: " + position + "\n<b>delta</b>: " + delta + "\n<b>eligibleForClick</b>: " + eligibleForClick +
                   "\n<b>pointerEnter</b>: " + pointerEnter + "\n<b>pointerPress</b>: " + pointerPress + "\n<b>pointerDrag</b>: " + pointerDrag +
                   "\n<b>Use Drag Threshold</b>: " + useDragThreshold;
        }
    }

    public struct RaycastResult
    {
        GameObject m_GameObject;
        internal Camera m_Camera;
        public GameObject gameObject { get { return m_GameObject; } set { m_GameObject = value; } }
        public BaseRaycaster module;
        public float distance;
        public float index;
        public int depth;
        public int sortingOrder;
        public Vector3 worldPosition;
        public Vector3 worldNormal;
        public Vector2 screenPosition;
        public bool isValid { get { return m_GameObject != null; } }
        public override string ToString() { return isValid ? "Name: " + m_GameObject.name + "\nsortingOrder: " + sortingOrder + "\ndepth: " + depth : ""; }
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
    }

    public abstract class BaseInputModule : UIBehaviour
    {
    }

    public class StandaloneInputModule : BaseInputModule
    {
        public enum InputMode { Mouse, Buttons }
        /// <summary>Always Mouse, as in Unity (the mode is obsolete there).</summary>
        public InputMode inputMode { get { return InputMode.Mouse; } }
    }

    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> s_Systems = new List<EventSystem>();
        /// <summary>The first enabled EventSystem (null when the scene has none, as in Unity).</summary>
        public static EventSystem current
        {
            get { return s_Systems.Count > 0 ? s_Systems[0] : null; }
            set { if (value == null) return; s_Systems.Remove(value); s_Systems.Insert(0, value); }
        }
        internal static void ResetAll() { s_Systems.Clear(); }

        [SerializeField] GameObject m_FirstSelected;
        [SerializeField] int m_DragThreshold = 10;
        GameObject m_CurrentSelected;
        bool m_SelectionGuard;
        public GameObject currentSelectedGameObject { get { return m_CurrentSelected; } }
        public int pixelDragThreshold { get { return m_DragThreshold; } set { m_DragThreshold = value; } }
        public BaseInputModule currentInputModule
        {
            get { foreach (BaseInputModule m in GetComponents<BaseInputModule>()) if (m.isActiveAndEnabled) return m; return null; }
        }

        public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (m_SelectionGuard) { Debug.LogError("Attempting to select " + selected + "while already selecting an object."); return; }
            m_SelectionGuard = true;
            try
            {
                if (selected == m_CurrentSelected) return;
                if (pointer == null) pointer = new BaseEventData(this);
                UIEvents.Execute<IDeselectHandler>(m_CurrentSelected, pointer, h => h.OnDeselect(pointer));
                m_CurrentSelected = selected;
                UIEvents.Execute<ISelectHandler>(m_CurrentSelected, pointer, h => h.OnSelect(pointer));
            }
            finally { m_SelectionGuard = false; }
        }
        /// <summary>
        /// The pointerId argument is ignored and the UI is raycast afresh at the current mouse
        /// position, even with no input module. Unity instead asks the current input module whether
        /// the pointer with that id was over an object at its last update.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) { return UIRaycast.All(Input.mousePosition).Count > 0; }
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            // Only UI graphics are collected, so objects that a PhysicsRaycaster or
            // Physics2DRaycaster would report in Unity never appear in the results.
            raycastResults.Clear();
            raycastResults.AddRange(UIRaycast.All(eventData.position));
        }

        protected override void OnEnable() { base.OnEnable(); if (!s_Systems.Contains(this)) s_Systems.Add(this); }
        protected override void OnDisable() { s_Systems.Remove(this); base.OnDisable(); }
        protected override void Start()
        {
            base.Start();
            if (m_CurrentSelected == null && m_FirstSelected != null) SetSelectedGameObject(m_FirstSelected);
        }
        public override string ToString() { return "<b>Selected:</b>" + currentSelectedGameObject; }
    }

    /// <summary>Stand-in: Unity's ExecuteEvents, the way handlers are found and called (exceptions are logged, as Unity does).</summary>
    internal static class UIEvents
    {
        static List<T> Handlers<T>(GameObject go) where T : class
        {
            List<T> l = new List<T>();
            if (go == null) return l;
            foreach (Component c in go.m_Components.ToArray())
            {
                T h = c as T;
                if (h == null || c.m_Destroyed) continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                l.Add(h);
            }
            return l;
        }

        internal static bool Execute<T>(GameObject target, BaseEventData data, Action<T> f) where T : class, IEventSystemHandler
        {
            List<T> hs = Handlers<T>(target);
            foreach (T h in hs)
            {
                try { f(h); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return hs.Count > 0;
        }

        internal static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData data, Action<T> f) where T : class, IEventSystemHandler
        {
            if (root == null) return null;
            for (Transform t = root.transform; t != null; t = t.parent)
                if (Execute(t.gameObject, data, f)) return t.gameObject;
            return null;
        }

        internal static GameObject GetEventHandler<T>(GameObject root) where T : class, IEventSystemHandler
        {
            if (root == null) return null;
            for (Transform t = root.transform; t != null; t = t.parent)
                if (Handlers<T>(t.gameObject).Count > 0) return t.gameObject;
            return null;
        }
    }

    /// <summary>Stand-in: what the pointer hits. Graphics that are active and enabled, raycastTarget, under an enabled canvas (or
    /// none: then world units are taken as pixels), whose rect holds the point and whose CanvasGroups/masks let it through.
    /// Topmost first: of two canvases drawn by different cameras, the one of the higher camera depth; then overlay canvases
    /// above camera/world ones, then higher sortingOrder (root canvas, or a nested one with overrideSorting), then later in
    /// the hierarchy.</summary>
    internal static class UIRaycast
    {
        struct Entry { public Graphic g; public int tier, order, index; public Camera cam; public GraphicRaycaster module; }

        static List<Entry> Collect()
        {
            List<Entry> list = new List<Entry>();
            int index = 0;
            foreach (GameObject root in EngineLoop.RootObjects())
                if (root.activeInHierarchy) Walk(root.transform, false, 1, 0, null, true, null, list, ref index);
            return list;
        }

        static void Walk(Transform t, bool inCanvas, int tier, int order, Camera cam, bool visible, GraphicRaycaster module, List<Entry> list, ref int index)
        {
            GameObject go = t.gameObject;
            foreach (Component c in go.m_Components)
            {
                Canvas cv = c as Canvas;
                if (cv == null || cv.m_Destroyed) continue;
                if (!inCanvas)
                {
                    inCanvas = true;
                    cam = UIGeometry.EventCamera(t);
                    tier = cv.renderMode == RenderMode.ScreenSpaceOverlay || cam == null ? 1 : 0;
                    order = cv.sortingOrder;
                }
                else if (cv.overrideSorting) order = cv.sortingOrder;
                visible = cv.enabled;
                GraphicRaycaster gr = go.GetComponent<GraphicRaycaster>();
                if (gr != null) module = gr;
                break;
            }
            foreach (Component c in go.m_Components)
            {
                Graphic g = c as Graphic;
                if (g == null || c.m_Destroyed) continue;
                // A graphic is added whether or not a GraphicRaycaster was found above it, in
                // which case module stays null. This differs from Unity, where graphics under a
                // canvas with no GraphicRaycaster receive no pointer events.
                list.Add(new Entry { g = visible ? g : null, tier = tier, order = order, index = index++, cam = cam, module = module });
            }
            foreach (Transform ch in t.m_Children.ToArray())
                if (ch.gameObject.m_ActiveSelf) Walk(ch, inCanvas, tier, order, cam, visible, module, list, ref index);
        }

        static int Compare(Entry a, Entry b)
        {
            if (a.cam != null && b.cam != null && a.cam != b.cam && a.cam.depth != b.cam.depth) return b.cam.depth.CompareTo(a.cam.depth);
            if (a.tier != b.tier) return b.tier.CompareTo(a.tier);
            if (a.order != b.order) return b.order.CompareTo(a.order);
            return b.index.CompareTo(a.index);
        }

        internal static List<RaycastResult> All(Vector2 sp)
        {
            List<Entry> hits = new List<Entry>();
            foreach (Entry e in Collect())
            {
                Graphic g = e.g;
                if (g == null || !g.isActiveAndEnabled || !g.raycastTarget) continue;
                CanvasRenderer cr = g.GetComponent<CanvasRenderer>();
                if (cr != null && cr.cull) continue;
                if (!UIGeometry.ContainsScreenPoint(g.rectTransform, sp, e.cam)) continue;
                if (!g.Raycast(sp, e.cam)) continue;
                hits.Add(e);
            }
            hits.Sort(Compare);
            List<RaycastResult> res = new List<RaycastResult>();
            for (int i = 0; i < hits.Count; i++)
            {
                Entry e = hits[i];
                res.Add(new RaycastResult
                {
                    gameObject = e.g.gameObject, module = e.module, m_Camera = e.cam, index = i, depth = e.index, sortingOrder = e.order,
                    distance = e.cam == null ? 0 : Vector3.Distance(e.cam.transform.position, e.g.transform.position),
                    screenPosition = sp, worldPosition = e.g.transform.position, worldNormal = e.g.transform.rotation * Vector3.back
                });
            }
            return res;
        }
    }

    /// <summary>Stand-in: the per-frame hooks of the UI (canvas sizing, layout, pointer input), subscribed once when the
    /// engine assembly loads.</summary>
    internal static class UISystem
    {
        static PointerEventData s_Data;
        static bool s_Pressed, s_HasLast;
        static Vector2 s_Last;

#pragma warning disable CA2255
        [ModuleInitializer]
        internal static void Init()
        {
            EngineLoop.OnBeforeUpdate += BeforeUpdate;
            EngineLoop.OnAfterLateUpdate += AfterLateUpdate;
            EngineLoop.OnWorldReset += WorldReset;
        }
#pragma warning restore CA2255

        static void WorldReset()
        {
            s_Data = null; s_Pressed = false; s_HasLast = false; s_Last = Vector2.zero;
            EventSystem.ResetAll();
        }

        static void BeforeUpdate()
        {
            try { UILayout.UpdateCanvases(); UILayout.Run(null); }
            catch (Exception e) { Debug.LogException(e); }
            try { ProcessPointer(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static void AfterLateUpdate()
        {
            try { UILayout.UpdateCanvases(); UILayout.Run(null); }
            catch (Exception e) { Debug.LogException(e); }
        }

        /// <summary>
        /// Only the mouse is read here: no touches, no right or middle button, and no keyboard or
        /// joystick navigation. Unity's StandaloneInputModule also sends move, submit and cancel
        /// events from those.
        /// </summary>
        static void ProcessPointer()
        {
            Vector2 pos = Input.mousePosition;
            bool down = Input.GetMouseButtonDown(0), up = Input.GetMouseButtonUp(0), held = Input.GetMouseButton(0);
            Vector2 scroll = Input.mouseScrollDelta;
            bool moved = !s_HasLast || pos != s_Last;
            if (!down && !up && !moved && !s_Pressed && scroll == Vector2.zero) return;

            PointerEventData d = s_Data;
            if (d == null) d = s_Data = new PointerEventData(EventSystem.current) { pointerId = -1 };
            d.m_EventSystem = EventSystem.current;
            d.Reset();
            d.delta = s_HasLast ? pos - s_Last : Vector2.zero;
            d.position = pos;
            d.scrollDelta = scroll;
            d.button = PointerEventData.InputButton.Left;
            s_Last = pos; s_HasLast = true;

            List<RaycastResult> hits = UIRaycast.All(pos);
            RaycastResult hit = hits.Count > 0 ? hits[0] : default(RaycastResult);
            GameObject over = hit.gameObject;
            d.pointerCurrentRaycast = hit;

            // The order differs from Unity, which handles the press or release first and then the
            // move and drag. Here, on a frame where the mouse moves and is released, OnDrag and
            // the enter/exit events come before OnPointerUp, click and OnEndDrag. In Unity, the
            // release clears the drag first, so that last movement gets no OnDrag.
            if (down) Press(d, over, hit);
            else if (s_Pressed) Drag(d);
            HandleEnterExit(d, over);
            if (s_Pressed && (up || !held)) Release(d, over);
            if (scroll != Vector2.zero) UIEvents.ExecuteHierarchy<IScrollHandler>(over, d, h => h.OnScroll(d));
        }

        static void Press(PointerEventData d, GameObject over, RaycastResult hit)
        {
            d.eligibleForClick = true;
            d.delta = Vector2.zero;
            d.dragging = false;
            d.useDragThreshold = true;
            d.pressPosition = d.position;
            d.pointerPressRaycast = hit;

            EventSystem es = EventSystem.current;
            if (es != null && UIEvents.GetEventHandler<ISelectHandler>(over) != es.currentSelectedGameObject) es.SetSelectedGameObject(null, d);

            GameObject newPressed = UIEvents.ExecuteHierarchy<IPointerDownHandler>(over, d, h => h.OnPointerDown(d));
            if (newPressed == null) newPressed = UIEvents.GetEventHandler<IPointerClickHandler>(over);
            float time = Time.unscaledTime;
            if (newPressed == d.lastPress && newPressed != null) d.clickCount = time - d.clickTime < 0.3f ? d.clickCount + 1 : 1;
            else d.clickCount = 1;
            d.clickTime = time;
            d.pointerPress = newPressed;
            d.rawPointerPress = over;
            d.pointerDrag = UIEvents.GetEventHandler<IDragHandler>(over);
            if (d.pointerDrag != null) UIEvents.Execute<IInitializePotentialDragHandler>(d.pointerDrag, d, h => h.OnInitializePotentialDrag(d));
            s_Pressed = true;
        }

        static void Drag(PointerEventData d)
        {
            if (!d.IsPointerMoving() || d.pointerDrag == null) return;
            if (!d.dragging)
            {
                float threshold = EventSystem.current != null ? EventSystem.current.pixelDragThreshold : 10;
                if (!d.useDragThreshold || (d.pressPosition - d.position).sqrMagnitude >= threshold * threshold)
                {
                    UIEvents.Execute<IBeginDragHandler>(d.pointerDrag, d, h => h.OnBeginDrag(d));
                    d.dragging = true;
                }
            }
            if (!d.dragging) return;
            if (d.pointerPress != d.pointerDrag)
            {
                UIEvents.Execute<IPointerUpHandler>(d.pointerPress, d, h => h.OnPointerUp(d));
                d.eligibleForClick = false;
                d.pointerPress = null;
                d.rawPointerPress = null;
            }
            UIEvents.Execute<IDragHandler>(d.pointerDrag, d, h => h.OnDrag(d));
        }

        static void Release(PointerEventData d, GameObject over)
        {
            UIEvents.Execute<IPointerUpHandler>(d.pointerPress, d, h => h.OnPointerUp(d));
            GameObject clickHandler = UIEvents.GetEventHandler<IPointerClickHandler>(over);
            if (d.pointerPress != null && d.pointerPress == clickHandler && d.eligibleForClick)
                UIEvents.Execute<IPointerClickHandler>(d.pointerPress, d, h => h.OnPointerClick(d));
            else if (d.pointerDrag != null && d.dragging)
                UIEvents.ExecuteHierarchy<IDropHandler>(over, d, h => h.OnDrop(d));
            d.eligibleForClick = false;
            d.pointerPress = null;
            d.rawPointerPress = null;
            if (d.pointerDrag != null && d.dragging) UIEvents.Execute<IEndDragHandler>(d.pointerDrag, d, h => h.OnEndDrag(d));
            d.dragging = false;
            d.pointerDrag = null;
            s_Pressed = false;
        }

        /// <summary>Unity's HandlePointerExitAndEnter: exit up to the common ancestor, enter down from it.</summary>
        static void HandleEnterExit(PointerEventData d, GameObject newEnter)
        {
            if (newEnter == null || d.pointerEnter == null)
            {
                foreach (GameObject h in d.hovered.ToArray()) UIEvents.Execute<IPointerExitHandler>(h, d, x => x.OnPointerExit(d));
                d.hovered.Clear();
                if (newEnter == null) { d.pointerEnter = null; return; }
            }
            if (d.pointerEnter == newEnter) return;
            GameObject commonRoot = null;
            if (d.pointerEnter != null)
                for (Transform a = d.pointerEnter.transform; a != null && commonRoot == null; a = a.parent)
                    for (Transform b = newEnter.transform; b != null; b = b.parent)
                        if (a == b) { commonRoot = a.gameObject; break; }
            if (d.pointerEnter != null)
                for (Transform t = d.pointerEnter.transform; t != null; t = t.parent)
                {
                    if (commonRoot != null && commonRoot.transform == t) break;
                    UIEvents.Execute<IPointerExitHandler>(t.gameObject, d, x => x.OnPointerExit(d));
                    d.hovered.Remove(t.gameObject);
                }
            d.pointerEnter = newEnter;
            for (Transform t = newEnter.transform; t != null && t.gameObject != commonRoot; t = t.parent)
            {
                UIEvents.Execute<IPointerEnterHandler>(t.gameObject, d, x => x.OnPointerEnter(d));
                d.hovered.Add(t.gameObject);
            }
        }
    }

    /// <summary>
    /// Stand-in API, not Unity's: how the host (the Player's click/type commands) and the tests drive the UI directly.
    /// Pointer input (Input.SetMousePosition/SetMouseButton, then frames) goes through the real dispatch instead.
    /// </summary>
    public static class UIActions
    {
        /// <summary>Runs the IPointerClickHandlers of the first object, from go up through its parents, that has an active and
        /// enabled one (a Button fires onClick if interactable, a Toggle flips). True if a handler was run.</summary>
        public static bool Click(GameObject go)
        {
            if (go == null) return false;
            GameObject handler = UIEvents.GetEventHandler<IPointerClickHandler>(go);
            if (handler == null) return false;
            Vector2 sp = ScreenPosition(go);
            PointerEventData d = new PointerEventData(EventSystem.current)
            {
                button = PointerEventData.InputButton.Left, position = sp, pressPosition = sp, pointerId = -1,
                clickCount = 1, clickTime = Time.unscaledTime, eligibleForClick = true, rawPointerPress = go, pointerEnter = go
            };
            d.pointerPress = handler;
            RaycastResult r = new RaycastResult { gameObject = go, screenPosition = sp, m_Camera = UIGeometry.EventCamera(go.transform) };
            d.pointerCurrentRaycast = r; d.pointerPressRaycast = r;
            return UIEvents.Execute<IPointerClickHandler>(handler, d, h => h.OnPointerClick(d));
        }

        /// <summary>Types into the InputField on go (or above it): sets its text (onValueChanged fires if it changed) and ends the
        /// edit (onEndEdit fires). False if there is none or it is inactive, not interactable or read-only.</summary>
        public static bool Type(GameObject go, string text)
        {
            if (go == null) return false;
            InputField f = go.GetComponent<InputField>() ?? go.GetComponentInParent<InputField>();
            return f != null && f.TypeText(text ?? "");
        }

        /// <summary>The centre of go's rect in screen pixels (where a click on it would land); the mouse position for non-UI objects.</summary>
        public static Vector2 ScreenPosition(GameObject go)
        {
            RectTransform rt = go == null ? null : go.transform as RectTransform;
            return rt != null ? UIGeometry.ScreenCenter(rt) : (Vector2)Input.mousePosition;
        }
    }
}
