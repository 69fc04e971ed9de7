/*
 * Decides whether to show the invite: enabled, not yet shown this launch, and the main menu up for
 * at least 1.5 seconds.
 */
namespace ModernizationPort
{
	internal static class InviteSchedule
	{
		internal const float MenuSettleSeconds = 1.5f;

		internal static bool ShouldShow(
			bool enabledInConfig,
			bool shownThisLaunch,
			bool mainMenuActive,
			float menuStableSeconds)
		{
			return enabledInConfig
				&& !shownThisLaunch
				&& mainMenuActive
				&& menuStableSeconds >= MenuSettleSeconds;
		}
	}
}
