using RenleRa.Json.Examples;
using UnityEngine;
using Xunit;

public class JsonTests : GameTest
{
	[Fact]
	public void JsonAndBsonSamplesRoundTrip()
	{
		new JNSimpleObjectSample().Sample();
		Assert.Equal("4", Host.Log[Host.Log.Count - 1]);
		new JNBsonSample().Sample();
		Assert.Equal("Simple Object", Host.Log[Host.Log.Count - 1]);
	}
}
