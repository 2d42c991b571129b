// Onboarding hints shown during play, numbered from 0 in declaration order.
public enum InGameBoardingIDs
{
	achievementTapOnMissionBtn,
	missionTapHereMsg1
}
