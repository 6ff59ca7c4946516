// Level data: the mission kinds and each level's target
public static class Constants
{
	public enum LevelType { NORMAL, HUMAN_KILLING, ANIMAL_KILLING, DOLPHIN_EATING, BOAT_DESTRUCTION }

	public static LevelType currentLevelType = LevelType.NORMAL;

	// kills each level's mission needs: one row an episode, 18 levels each
	public static int[,] totalFoodPerLevel =
	{
		{ 3, 3, 3, 3, 3, 3, 4, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 5 }
	};
}
