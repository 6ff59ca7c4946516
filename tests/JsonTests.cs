/*
 * Runs two serialization samples by command and checks how their printed output starts or ends.
 */
using Xunit;

public class JsonTests : GameTest
{
	[Fact]
	public void JsonAndBsonSamplesRoundTrip()
	{
		Assert.StartsWith("4\n", Run("sample JNSimpleObjectSample"));
		Assert.EndsWith("Simple Object\nran JNBsonSample", Run("sample JNBsonSample"));
	}
}
