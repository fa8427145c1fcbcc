using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	[Fact]
	public void SplashLoadsTheMenu()
	{
		Host.Start(false);
		Assert.Equal(1, Application.loadedLevel);
	}
}
