using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void Level1FinishesOnTheExitPad()
	{
		var play = new Play(2, "run 0.1", "enter exit wheelie", "key return", "run 3.4");
		Assert.StartsWith("scene 2", play.Do("state"));
		Assert.Equal("scene 3 timeScale 1 volume 1 cursor on level \"level2\" events [Have beat level 1, Deaths on level 1 = 0] quit no", play.Do("run 0.2", "state"));
	}
}
