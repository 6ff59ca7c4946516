// Small shared maths
public static class UtilityFunctions
{
	// maps value linearly from [fromMin, fromMax] to [toMin, toMax]
	public static float scale(float fromMin, float fromMax, float toMin, float toMax, float value)
	{
		return toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin);
	}
}
