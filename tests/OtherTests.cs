/*
 * Drives scenes through HostTest, where Run starts a scene, applies commands and returns its log,
 * and checks the sphere's turn count, the goal sound and resetGameMatch.
 */
using Xunit;

public class OtherTests : HostTest {

	[Fact]
	public void RotateTurnsTheBallEveryFrame () {
		Run("MainMenu");
		Assert.Equal("Sphere active turned 5", Show("Sphere"));
		Run("MainMenu", "wait 1");
		Assert.Equal("Sphere active turned 160", Show("Sphere"));
	}

	[Fact]
	public void TheGoalTriggerPlaysTheGoalSound () {
		Assert.Contains("Sound played: goal\n", Run("Football_Match", "trigger Goal"));
	}

	[Fact]
	public void TheGoalTriggerSetsResetGameMatch () {
		Run("Football_Match", "trigger Goal");
		Assert.True(resetGame.resetGameMatch);
	}
}
