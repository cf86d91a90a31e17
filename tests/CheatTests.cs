using UnityEngine;
using Xunit;

public class CheatTests : GameTest
{
	[Fact]
	public void TamperedValueReadsBackAsSavedAndHaltsTheGame()
	{
		Start("scn_menu");
		SaveData.SetInt(SaveTypes.TYPE_SCORE, 7);
		var score = new CT.IntVar(SaveTypes.TYPE_SCORE);
		score.Value = 3;
		Assert.Equal(3, score.Value);
		Assert.Equal(1f, Time.timeScale);

		Tamper(score, 9999);
		Assert.Equal(7, score.Value);
		Assert.Equal(0f, Time.timeScale);
		// Once reloaded, the value is trusted again.
		score.Value = 8;
		Assert.Equal(8, score.Value);
	}
}
