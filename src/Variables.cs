// The state of the current round, shared by the scripts
public static class Variables
{
	public enum ModeType { CAREERMODE, FREEMODE }

	public static ModeType currentModeType = ModeType.CAREERMODE;
	public const int totalCats = 7;						//	cats in the mermaid data
	public static int currentMissionCount;				//	kills the career mission needs
	public static int killCount;						//	kills this round
	public static int currentTutorial;					//	tutorial step this round
	public static int rateCount;
	public static bool isDead;
	public static bool isPaused;
	public static bool levelFail;
	public static bool isVerticalNavigation;
	public static bool isBtnRestoreSource;
	public static bool isEatableFishArea;
	public static bool isLevelSkippedFromGameplay;

	// clears the round; the mode and the mission count stay
	public static void Reset()
	{
		killCount = 0;
		isDead = false;
		isPaused = false;
		levelFail = false;
		currentTutorial = 0;
		isVerticalNavigation = false;
	}
}
