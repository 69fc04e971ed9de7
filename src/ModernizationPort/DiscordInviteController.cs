/*
 * Waits for the main menu to stay active, then opens the invitation window at most once per
 * process. Update polls four times a second of unscaled time, restarts its stability clock
 * whenever the menu is missing, and lets InviteSchedule decide when to show. Init must run first
 * because Update reads the setting, and later setting changes re-enable the controller or close
 * the window.
 */
using System;
using BepInEx.Configuration;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace ModernizationPort
{
    /// <summary>Optional one-per-launch text prompt shown after the main menu has become stable.</summary>
    internal sealed class DiscordInviteController : MonoBehaviour
    {
        /// <summary>
        /// Static, so the once-per-launch limit holds across every controller instance.
        /// </summary>
        private static bool shownThisLaunch;
        private ConfigEntry<bool> setting;
        private DiscordInviteWindow window;
        private float nextPoll;
        /// <summary>
        /// Unscaled time when the menu was first seen active in the current unbroken run; -1 means
        /// it is not currently seen.
        /// </summary>
        private float stableSince = -1f;

        internal void Init(ConfigEntry<bool> entry)
        {
            setting = entry;
            setting.SettingChanged += OnSettingChanged;
            enabled = setting.Value && !shownThisLaunch;
        }

        private void Update()
        {
            if (Time.unscaledTime < nextPoll) return;
            nextPoll = Time.unscaledTime + .25f;
            var menu = FindObjectOfType<MainMenuButtons>();
            bool mainMenu = menu && menu.isActiveAndEnabled;
            if (!mainMenu) { stableSince = -1; return; }
            if (stableSince < 0) stableSince = Time.unscaledTime;
            if (!InviteSchedule.ShouldShow(setting.Value, shownThisLaunch, mainMenu,
                Time.unscaledTime - stableSince)) return;
            // Flag and disable before creating the window, so a Create that throws is reported
            // once and not retried on every poll.
            shownThisLaunch = true;
            enabled = false;
            try { window = DiscordInviteWindow.Create(); }
            catch (Exception e) { PortPlugin.Report("Discord invitation window", e); }
        }

        private void OnSettingChanged(object sender, EventArgs args)
        {
            // Disabling closes it; the remaining once-per-launch budget is still enforced.
            if (!setting.Value && window) window.Close();
            enabled = setting.Value && !shownThisLaunch;
        }

        private void OnDestroy()
        {
            // Never allow a destroyed controller's event handler to outlive its owner.
            if (setting != null) setting.SettingChanged -= OnSettingChanged;
            if (window) window.Close();
        }
    }
}
