/*
 * Builds and runs a bottom-right overlay card, made entirely in code, that invites the player to a
 * Discord server. Create makes the canvas, adds an event system if none exists, and calls Build.
 * Build lays out the card, its two buttons and a corner cross, fills the text through Refresh,
 * then registers Refresh with the localizer so a language change repaints the card. Refresh picks
 * a font and invite text that the font can draw, falling back to English. Join, Close, the cross
 * and Escape all end in Close, which destroys the whole canvas, and OnDestroy then unregisters the
 * callback.
 */
#nullable disable
using HarmonyLib;
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ModernizationPort
{
	internal sealed class DiscordInviteWindow : MonoBehaviour
	{
		/// <summary>
		/// Reflected handle to the localizer's private static language field; Refresh treats a
		/// missing field as language 0.
		/// </summary>
		static readonly FieldInfo Locale = AccessTools.Field(typeof(Localizer), "m_locale");
		/// <summary>
		/// Shared rounded-corner sprite, created once by Rounded and reused by every Box.
		/// </summary>
		static Sprite rounded;
		/// <summary>
		/// Last language a missing-glyph warning was logged for, so each switch warns only once; -1
		/// means no warning yet.
		/// </summary>
		int reportedLanguage = -1;

		RectTransform panel;
		TextMeshProUGUI title;
		TextMeshProUGUI body;
		TextMeshProUGUI hint;
		TextMeshProUGUI joinLabel;
		TextMeshProUGUI closeLabel;
		/// <summary>
		/// registered makes OnDestroy unregister the localizer callback at most once; closing stops
		/// Refresh and repeated Close once teardown has begun.
		/// </summary>
		bool registered, closing;

		internal static DiscordInviteWindow Create()
		{
			var canvasObject = new GameObject("Modernization Discord invite", typeof(RectTransform));
			var canvas = canvasObject.AddComponent<Canvas>();
			canvas.renderMode = RenderMode.ScreenSpaceOverlay;
			// A high sorting order keeps this overlay above canvases that have lower orders.
			canvas.sortingOrder = 30000;
			var scaler = canvasObject.AddComponent<CanvasScaler>();
			scaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			scaler.referenceResolution = new Vector2(1920, 1080);
			// Weights width and height equally when scaling from the 1920x1080 reference.
			scaler.matchWidthOrHeight = 0.5f;
			canvasObject.AddComponent<GraphicRaycaster>();
			// Buttons need an event system to receive clicks; one made here is a child of the
			// canvas, so it is destroyed together with the window.
			if (!EventSystem.current)
			{
				var eventObject = new GameObject("Modernization invite events");
				eventObject.transform.SetParent(canvasObject.transform, false);
				eventObject.AddComponent<EventSystem>();
				eventObject.AddComponent<StandaloneInputModule>();
			}
			var window = canvasObject.AddComponent<DiscordInviteWindow>();
			window.Build();
			return window;
		}

		/// <summary>
		/// Generates a 32x32 white texture whose corners fade out along circles of radius 10, with
		/// 10-pixel slice borders so sliced images stretch the middle and keep the corners round.
		/// </summary>
		static Sprite Rounded()
		{
			if (rounded) return rounded;
			const int size = 32, radius = 10;
			var texture = new Texture2D(size, size, TextureFormat.RGBA32, false)
			{
				name = "Modernization/invite-rounded",
				hideFlags = HideFlags.DontSave,
				wrapMode = TextureWrapMode.Clamp
			};
			var colours = new Color32[size * size];
			for (var y = 0;y < size;y++)
			for (var x = 0;x < size;x++)
			{
				// dx and dy are how far the pixel centre lies past the straight edges into a
				// corner region, and zero elsewhere. For pixel (0,0), dx = dy = 9.5, the distance
				// is 13.4 and alpha = clamp(10 - 13.4 + 0.5) = 0; for (16,16) both are 0 and alpha
				// is 1.
				var dx = Mathf.Max(radius - x - 0.5f, x + 0.5f - (size - radius), 0);
				var dy = Mathf.Max(radius - y - 0.5f, y + 0.5f - (size - radius), 0);
				var alpha = Mathf.Clamp01(radius - Mathf.Sqrt(dx * dx + dy * dy) + 0.5f);
				colours[y * size + x] = new Color32(255, 255, 255, (byte)(alpha * 255));
			}
			texture.SetPixels32(colours);
			// Uploads without mipmaps and marks the texture no longer readable, which frees the
			// CPU-side copy.
			texture.Apply(false, true);
			rounded = Sprite.Create(texture, new Rect(0, 0, size, size), new Vector2(0.5f, 0.5f), 100,
				0, SpriteMeshType.FullRect, new Vector4(radius, radius, radius, radius));
			rounded.name = "Modernization/invite-rounded";
			rounded.hideFlags = HideFlags.DontSave;
			return rounded;
		}

		static RectTransform Child(string name, Transform parent)
		{
			var child = new GameObject(name, typeof(RectTransform));
			// worldPositionStays false keeps the new child's local layout values instead of
			// adjusting them for the parent's transform.
			child.transform.SetParent(parent, false);
			return (RectTransform)child.transform;
		}

		static Image Box(RectTransform target, Color colour)
		{
			var image = target.gameObject.AddComponent<Image>();
			image.sprite = Rounded();
			image.type = Image.Type.Sliced;
			image.color = colour;
			return image;
		}

		static TextMeshProUGUI Label(string name, Transform parent, float size, Color colour, FontStyles style)
		{
			var label = Child(name, parent).gameObject.AddComponent<TextMeshProUGUI>();
			label.fontSize = size;
			label.color = colour;
			label.fontStyle = style;
			label.alignment = TextAlignmentOptions.Center;
			label.enableWordWrapping = true;
			label.overflowMode = TextOverflowModes.Overflow;
			label.raycastTarget = false;
			return label;
		}

		Button MakeButton(string name, Transform parent, Color colour, out TextMeshProUGUI label, Action onClick)
		{
			var host = Child(name, parent);
			var image = Box(host, colour);
			var button = host.gameObject.AddComponent<Button>();
			button.targetGraphic = image;
			var colours = button.colors;
			// The Button tint multiplies the image colour, so the normal state dims it slightly
			// and hover shows the full colour.
			colours.normalColor = new Color(0.90f, 0.90f, 0.90f, 1);
			colours.highlightedColor = Color.white;
			colours.pressedColor = new Color(0.75f, 0.75f, 0.75f, 1);
			colours.selectedColor = colours.highlightedColor;
			colours.fadeDuration = 0.08f;
			button.colors = colours;
			button.onClick.AddListener(() => onClick());

			var padding = host.gameObject.AddComponent<VerticalLayoutGroup>();
			padding.padding = new RectOffset(12, 12, 9, 9);
			padding.childAlignment = TextAnchor.MiddleCenter;
			padding.childControlWidth = padding.childControlHeight = true;
			padding.childForceExpandWidth = true;
			padding.childForceExpandHeight = false;
			var layout = host.gameObject.AddComponent<LayoutElement>();
			layout.minHeight = 44;
			// A small preferred width with flexible width 1 makes buttons in a row share the spare
			// width equally.
			layout.preferredWidth = 10;
			layout.flexibleWidth = 1;
			label = Label("Label", host, 19, Color.white, FontStyles.Bold);
			return button;
		}

		void Build()
		{
			panel = Child("Panel", transform);
			// Anchored and pivoted at the bottom-right corner, inset 40 units from both edges.
			panel.anchorMin = panel.anchorMax = panel.pivot = new Vector2(1, 0);
			panel.anchoredPosition = new Vector2(-40, 40);
			panel.sizeDelta = new Vector2(440, 180);
			Box(panel, new Color(0.11f, 0.12f, 0.14f, 0.96f));
			var frame = panel.gameObject.AddComponent<Outline>();
			frame.effectColor = new Color(1, 1, 1, 0.12f);
			frame.effectDistance = new Vector2(1.5f, -1.5f);
			var shadow = panel.gameObject.AddComponent<Shadow>();
			shadow.effectColor = new Color(0, 0, 0, 0.45f);
			shadow.effectDistance = new Vector2(0, -5);
			var stack = panel.gameObject.AddComponent<VerticalLayoutGroup>();
			stack.padding = new RectOffset(22, 22, 18, 18);
			stack.spacing = 8;
			stack.childAlignment = TextAnchor.UpperCenter;
			stack.childControlWidth = stack.childControlHeight = true;
			stack.childForceExpandWidth = true;
			stack.childForceExpandHeight = false;
			// Height follows the preferred size of the stacked text, while width stays at the 440
			// set above.
			var fit = panel.gameObject.AddComponent<ContentSizeFitter>();
			fit.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
			fit.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;

			title = Label("Title", panel, 26, Color.white, FontStyles.Bold);
			// Side margins keep the centred title clear of the 32-unit close cross pinned to the
			// top-right corner.
			title.margin = new Vector4(34, 0, 34, 0);
			body = Label("Description", panel, 19, new Color(0.86f, 0.88f, 0.92f, 1), FontStyles.Normal);
			hint = Label("Hint", panel, 14, new Color(0.62f, 0.65f, 0.70f, 1), FontStyles.Normal);

			var row = Child("Buttons", panel);
			var buttons = row.gameObject.AddComponent<HorizontalLayoutGroup>();
			buttons.spacing = 12;
			buttons.padding = new RectOffset(0, 0, 6, 0);
			buttons.childControlWidth = buttons.childControlHeight = true;
			buttons.childForceExpandWidth = buttons.childForceExpandHeight = true;
			MakeButton("Join Discord", row, new Color32(88, 101, 242, 255), out joinLabel, OpenDiscord);
			MakeButton("Close", row, new Color(0.25f, 0.27f, 0.31f, 1), out closeLabel, Close);

			var cross = Child("Close cross", panel);
			// Excluded from the vertical stack so that its own anchors position it.
			cross.gameObject.AddComponent<LayoutElement>().ignoreLayout = true;
			cross.anchorMin = cross.anchorMax = cross.pivot = new Vector2(1, 1);
			cross.anchoredPosition = new Vector2(-10, -10);
			cross.sizeDelta = new Vector2(32, 32);
			// Transparent until hover or press, when the tint shows a faint highlight.
			var hoverImage = Box(cross, new Color(1, 1, 1, 0));
			var crossButton = cross.gameObject.AddComponent<Button>();
			crossButton.targetGraphic = hoverImage;
			var colours = crossButton.colors;
			colours.normalColor = new Color(1, 1, 1, 0);
			colours.highlightedColor = new Color(1, 1, 1, 0.14f);
			colours.pressedColor = new Color(1, 1, 1, 0.24f);
			colours.selectedColor = colours.normalColor;
			crossButton.colors = colours;
			crossButton.onClick.AddListener(Close);
			// Two thin bars rotated in opposite directions draw the X.
			foreach (var rotation in new float[] { 45, -45 })
			{
				var line = Child("Line", cross);
				line.sizeDelta = new Vector2(18, 2.5f);
				line.localRotation = Quaternion.Euler(0, 0, rotation);
				var image = line.gameObject.AddComponent<Image>();
				image.color = new Color(0.80f, 0.82f, 0.86f, 1);
				image.raycastTarget = false;
			}

			// Text is filled before registering so the card is complete on its first frame; the
			// flag lets OnDestroy unregister.
			Refresh();
			Localizer.RegisterCallback(this, Refresh);
			registered = true;
		}

		static TMP_FontAsset FallbackFont()
		{
			var font = TMP_Settings.defaultFontAsset;
			// Uses TextMesh Pro's default font, otherwise the first loaded font asset; the result
			// may still be null.
			return font ? font : Resources.FindObjectsOfTypeAll<TMP_FontAsset>().FirstOrDefault();
		}

		void Refresh()
		{
			// Ignores localizer callbacks that arrive after closing has begun or once the panel is
			// gone.
			if (closing || !panel) return;
			var language = Locale == null ? 0 : Convert.ToInt32(Locale.GetValue(null));
			var font = Localizer.GetCurrentFont(0);
			if (!font) font = FallbackFont();
			// With no font at all, every character counts as drawable, so text is never rejected.
			Func<char, bool> glyph = c => !font || font.HasCharacter(c, true, true);
			var text = InviteText.For(language).FitToFont(glyph);
			// Null means some character had no glyph and no drawable replacement; English is tried
			// next, and shown unchanged if it cannot be fitted either.
			if (text == null)
			{
				text = InviteText.English.FitToFont(glyph) ?? InviteText.English;
				if (reportedLanguage != language)
				{
					reportedLanguage = language;
					PortPlugin.Warn("Discord invitation: the game font lacks glyphs for language " +
						language + "; English text is shown.");
				}
			}
			foreach (var label in new[] { title, body, hint, joinLabel, closeLabel })
			{
				if (font) label.font = font;
				label.isRightToLeftText = text.RightToLeft;
			}
			title.text = text.Title;
			body.text = text.Body;
			hint.text = text.Hint;
			joinLabel.text = text.Join;
			closeLabel.text = text.Close;
			// Rebuilds now so the content size fitter resizes the panel for the new text in this
			// frame.
			LayoutRebuilder.ForceRebuildLayoutImmediate(panel);
		}

		void Update()
		{
			if (Input.GetKeyDown(KeyCode.Escape)) Close();
		}

		void OpenDiscord()
		{
			Application.OpenURL(InviteText.Url);
			Close();
		}

		internal void Close()
		{
			// After the first call, repeat calls do nothing, for example a click and Escape in the
			// same frame.
			if (closing) return;
			closing = true;
			var events = EventSystem.current;
			// Clears a selection that points into the window before the window is destroyed.
			if (events && events.currentSelectedGameObject &&
				events.currentSelectedGameObject.transform.IsChildOf(transform))
				events.SetSelectedGameObject(null);
			// Destroys the whole canvas, including any event system that Create made.
			Destroy(gameObject);
		}

		void OnDestroy()
		{
			// Also set here because the object can be destroyed without Close, for example when
			// its scene unloads.
			closing = true;
			if (registered)
			{
				Localizer.UnregisterCallback(this);
				registered = false;
			}
		}
	}
}
