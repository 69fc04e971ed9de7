// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems) and TextMeshPro (TMPro):
// plain components that hold what the code sets; Button's onClick is a working event.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public int sortingOrder { get; set; }
    }

    public sealed class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public override string ToString() { return "(" + left + ", " + right + ", " + top + ", " + bottom + ")"; }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public sealed class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> systems = new List<EventSystem>();
        public static EventSystem current { get { systems.RemoveAll(s => !s); return systems.Count > 0 ? systems[0] : null; } }
        public GameObject currentSelectedGameObject { get; private set; }
        /// <summary>
        /// Only stores the object, whereas Unity's EventSystem also sends deselect and select
        /// events to the old and new selections.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
        private void Awake() { systems.Add(this); }
    }
    public class BaseInputModule : UIBehaviour { }
    public sealed class StandaloneInputModule : BaseInputModule { }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
    }
    public class MaskableGraphic : Graphic { }

    public sealed class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite { get; set; }
        public Type type { get; set; }
    }

    public sealed class CanvasScaler : EventSystems.UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; }
        public float matchWidthOrHeight { get; set; }
    }
    public sealed class GraphicRaycaster : EventSystems.UIBehaviour { }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public Graphic targetGraphic { get; set; }
        /// <summary>
        /// Highlighted, pressed and selected default to white and disabled to transparent black in
        /// this stub, whereas Unity's default block tints these states grey.
        /// </summary>
        public ColorBlock colors { get; set; } = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, selectedColor = Color.white, colorMultiplier = 1, fadeDuration = 0.1f };
    }

    public sealed class Button : Selectable
    {
        public sealed class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public abstract class LayoutGroup : EventSystems.UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset(0, 0, 0, 0);
        public TextAnchor childAlignment { get; set; }
    }
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        public bool childControlWidth { get; set; }
        public bool childControlHeight { get; set; }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
    }
    public sealed class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public sealed class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public sealed class LayoutElement : EventSystems.UIBehaviour
    {
        public bool ignoreLayout { get; set; }
        public float minHeight { get; set; } = -1;
        public float preferredWidth { get; set; } = -1;
        public float flexibleWidth { get; set; } = -1;
    }

    public sealed class ContentSizeFitter : EventSystems.UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
    }

    public class Shadow : EventSystems.UIBehaviour
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
    }
    public sealed class Outline : Shadow { }

    public static class LayoutRebuilder
    {
        public static int Rebuilds { get; private set; }
        /// <summary>
        /// Only counts calls in this stub and lays nothing out, whereas Unity recomputes the layout
        /// of the given root and its children at once.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { Rebuilds++; }
    }
}

namespace TMPro
{
    using UnityEngine;

    [System.Flags]
    public enum FontStyles { Normal = 0, Bold = 1, Italic = 2 }
    public enum TextAlignmentOptions { TopLeft = 257, Center = 514, Left = 513 }
    public enum TextOverflowModes { Overflow = 0, Ellipsis = 1, Truncate = 3 }

    /// <summary>A font that holds a set of characters.</summary>
    public sealed class TMP_FontAsset : ScriptableObject
    {
        public System.Func<char, bool> characters = c => true;
        /// <summary>
        /// Both flags are ignored here and the answer comes only from the characters predicate,
        /// which by default accepts every character, whereas TextMeshPro checks the font's
        /// character table and, when asked, its fallback fonts.
        /// </summary>
        public bool HasCharacter(char character, bool searchFallbacks = false, bool tryAddCharacter = false) { return characters(character); }
    }

    public static class TMP_Settings
    {
        public static TMP_FontAsset defaultFontAsset { get; set; }
    }

    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        public string text { get; set; } = "";
        public TMP_FontAsset font { get; set; }
        public float fontSize { get; set; } = 36;
        public FontStyles fontStyle { get; set; }
        public TextAlignmentOptions alignment { get; set; }
        public bool enableWordWrapping { get; set; }
        public TextOverflowModes overflowMode { get; set; }
        public Vector4 margin { get; set; }
        public bool isRightToLeftText { get; set; }
    }
    public sealed class TextMeshProUGUI : TMP_Text { }
}
