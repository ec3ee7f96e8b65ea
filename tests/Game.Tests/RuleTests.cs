/*
 * Checks two rules outside a game run: a despawned pooled object comes back, active again, from
 * the next Spawn of that name, and Decrypt undoes Encrypt under the same key.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void PoolManagerReusesADespawnedInstance()
	{
		Player.Reset();
		GameObject first = PoolManager.Spawn("GameAudioObject");
		GameObject second = PoolManager.Spawn("GameAudioObject");
		Assert.NotSame(first, second);
		PoolManager.Despawn(first);
		Assert.False(first.activeSelf);
		GameObject again = PoolManager.Spawn("GameAudioObject");
		Assert.Same(first, again);
		Assert.True(again.activeSelf);
	}

	[Fact]
	public void LoadingWindowsRoundTripsAValue()
	{
		string hidden = LoadingWindows.Encrypt("1234", Constant.DefalutAppName);
		Assert.NotEqual("1234", hidden);
		Assert.Equal("1234", LoadingWindows.Decrypt(hidden, Constant.DefalutAppName));
	}
}
