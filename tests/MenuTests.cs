using UnityEngine;
using Xunit;

public class MenuTests
{
	// Level select buttons at 1920 x 1080: level 1 (384, 284), 2 (835, 284), 3 (1280, 284), 4 (384, 568), 5 (835, 568).
	[Fact]
	public void SavedLevel3OpensLevel3ButNotLevel4()
	{
		var play = new Play(0);
		PlayerPrefs.SetString("level", "level3");
		play.Do("run 0.02", "click 300 420", "run 0.02", "click 400 600", "run 0.02");
		Assert.StartsWith("scene 0", play.Do("state"));
		play.Do("click 1300 300", "run 0.02");
		Assert.StartsWith("scene 5", play.Do("state"));
	}
}
