/*
 * Holds the invite card's strings for each language index and adapts them to fonts. For returns
 * the entry for an index, or English when the index is out of range or a field is empty. FitToFont
 * rewrites each field so every character is drawable, swapping known punctuation for plainer
 * forms, and returns null when any field cannot be drawn.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ModernizationPort
{
	internal sealed class InviteText
	{
		internal const string Url = "https://discord.example/invite";
		internal readonly string Code, Language, Title, Body, Join, Close, Hint;
		internal readonly bool RightToLeft;

		InviteText(string code, string language, string title, string body,
			string join, string close, string hint, bool rightToLeft = false)
		{
			Code = code; Language = language; Title = title; Body = body;
			Join = join; Close = close; Hint = hint; RightToLeft = rightToLeft;
		}

		/// <summary>
		/// The order is Title, Body, Join, Close, Hint; the instance FitToFont passes fitted values
		/// back to the constructor by these positions.
		/// </summary>
		internal string[] Fields { get { return new[] { Title, Body, Join, Close, Hint }; } }

		internal static readonly InviteText English = new InviteText("LANG_EN_US", "English",
			"Join us on Discord!",
			"Mod news, updates and discussions — on our server.",
			"Join Discord", "Close", "Joining is optional · Esc to close");

		/// <summary>
		/// Position is the language number passed to For, so index 7 selects the simplified Chinese
		/// entry and 9 or more falls back to English.
		/// </summary>
		internal static readonly InviteText[] ByLanguage =
		{
			English,
			new InviteText("LANG_FR", "Français", "Rejoins-nous sur Discord\u00A0!",
				"Actus du mod, mises à jour et discussions — sur notre serveur.",
				"Rejoindre Discord", "Fermer", "Facultatif · Échap pour fermer"),
			new InviteText("LANG_IT", "Italiano", "Unisciti a noi su Discord!",
				"Novità della mod, aggiornamenti e discussioni — sul nostro server.",
				"Entra su Discord", "Chiudi", "Facoltativo · Esc per chiudere"),
			new InviteText("LANG_DE", "Deutsch", "Komm auf unseren Discord!",
				"Mod-News, Updates und Diskussionen — auf unserem Server.",
				"Discord beitreten", "Schließen", "Beitritt freiwillig · Esc zum Schließen"),
			new InviteText("LANG_ES", "Español", "¡Únete a nuestro Discord!",
				"Noticias del mod, actualizaciones y debates — en nuestro servidor.",
				"Unirse a Discord", "Cerrar", "Es opcional · Esc para cerrar"),
			new InviteText("LANG_PT_BR", "Português (Brasil)", "Entre no nosso Discord!",
				"Novidades do mod, atualizações e discussões — no nosso servidor.",
				"Entrar no Discord", "Fechar", "É opcional · Esc para fechar"),
			new InviteText("LANG_RU", "Русский", "Присоединяйся в Discord!",
				"Новости мода, обновления и обсуждения — на нашем сервере.",
				"Зайти в Discord", "Закрыть", "Вступать необязательно · Esc — закрыть"),
			new InviteText("LANG_CH", "简体中文", "加入我们的 Discord！",
				"模组新闻、更新和讨论——尽在我们的服务器。",
				"加入 Discord", "关闭", "加入为可选 · 按 Esc 关闭"),
			new InviteText("LANG_JA", "日本語", "Discordに参加しよう！",
				"MODのニュース、アップデート、ディスカッションは私たちのサーバーで。",
				"Discordに参加", "閉じる", "参加は任意です · Escで閉じる")
		};

		internal static InviteText For(int language)
		{
			if (language < 0 || language >= ByLanguage.Length) return English;
			var text = ByLanguage[language];
			foreach (var field in text.Fields)
			{
				if (string.IsNullOrEmpty(field)) return English;
			}
			return text;
		}

		/// <summary>
		/// Plainer replacements for characters a font may lack; '¡' maps to an empty string, so it
		/// is simply dropped.
		/// </summary>
		static readonly Dictionary<char, string> Substitutes = new Dictionary<char, string>
		{
			{ '—', "-" }, { '–', "-" }, { '·', "|" }, { '\u00A0', " " },
			{ '！', "!" }, { '、', ", " }, { '。', ". " }, { '¡', "" }
		};

		internal static string FitToFont(string text, Func<char, bool> fontHas)
		{
			if (string.IsNullOrEmpty(text)) return text;
			var output = new StringBuilder(text.Length);
			foreach (var character in text)
			{
				// Spaces and newlines are kept even when the font does not report them.
				if (character == ' ' || character == '\n' || fontHas(character))
				{
					output.Append(character);
					continue;
				}
				string replacement;
				if (Substitutes.TryGetValue(character, out replacement))
				{
					var supported = true;
					// A replacement is used only if every non-space character in it is drawable;
					// otherwise the whole string is rejected with null.
					foreach (var symbol in replacement)
						if (symbol != ' ' && !fontHas(symbol)) supported = false;
					if (supported)
					{
						output.Append(replacement);
						continue;
					}
				}
				return null;
			}
			// Trim removes spaces that a substitution adds at the end, as when a final '。' becomes
			// ". ".
			return output.ToString().Trim();
		}

		internal InviteText FitToFont(Func<char, bool> fontHas)
		{
			var fields = new string[5];
			var source = Fields;
			for (var i = 0;i < source.Length;i++)
			{
				fields[i] = FitToFont(source[i], fontHas);
				// One unfit field makes the whole result null; Code, Language and RightToLeft are
				// copied unchanged.
				if (fields[i] == null) return null;
			}
			return new InviteText(Code, Language, fields[0], fields[1], fields[2],
				fields[3], fields[4], RightToLeft);
		}
	}
}
