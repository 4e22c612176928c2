/*
 * Checks how each kind of animal acts toward the player in a level. The deer runs off, the wolf
 * and the charging elephant close in, and biting animals take health on touch. Each animal dies
 * after a set number of attacks, and kills are counted through StaticVariables.NoofAnimalsDied.
 * Hit and AttackAgainAfterDeath place the animal with the host's put command so that attacks land
 * a known number of times. The checks read animation clips, positions and the captured log.
 */
using UnityEngine;
using Xunit;
using static Play;

public class AnimalTests
{
	/// <summary>
	/// One attack on the animal while it touches the player, then it is put out of reach until
	/// the attack is over, so each call lands exactly one hit.
	/// </summary>
	static void Hit(string animal, int times = 1)
	{
		// One round waits 0.1 + 1 + 3.5 = 4.6 s of game time, so Hit(x, 3) takes about 13.8 s.
		for (int i = 0; i < times; i++)
			Do("put " + animal + " 0 0 2", "wait 0.1", "click AttackButton", "wait 1", "put " + animal + " 40 0 40", "wait 3.5");
	}

	/// <summary>
	/// Skips the killing attack, then touches the dead animal again and attacks: no second kill.
	/// </summary>
	static void AttackAgainAfterDeath(string animal)
	{
		// The animal is moved away and then back so that it touches the player again before the
		// space-key attack, and the kill count must still read one.
		Do("click Skip", "put " + animal + " 40 0 40", "wait 0.1", "put " + animal + " 0 0 2", "wait 0.1", "key space", "wait 0.1");
		Assert.Equal(1, StaticVariables.NoofAnimalsDied);
	}

	[Fact]
	public void DeerFleesFromANearPlayerAndDiesToAnAttack()
	{
		Start("Level2");
		Do("wait 1");
		Assert.Equal("run", Clip("Deer"));
		Assert.True(Vector3.Distance(Position("Deer"), new Vector3(0, 0, 12)) > 3);
		// The 13 s intro is waited out and the objective closed. With the deer at z -100 the
		// space-key attack must not count, while at z 1 it does.
		Do("wait 12", "click ObjectiveOK", "put Deer 0 0 -100", "key space", "wait 3.5");
		Assert.Equal(0, StaticVariables.NoofAnimalsDied);
		Do("put Deer 0 0 1", "wait 0.1", "key space");
		Assert.Equal(1, StaticVariables.NoofAnimalsDied);
		// Precision 1 rounds the distance to one decimal place, so the deer must end within 0.05
		// of (0, 0, 1.5).
		Assert.Equal(0, Vector3.Distance(Position("Deer"), new Vector3(0, 0, 1.5f)), 1);
		Do("wait 1.1");
		Assert.Equal("death", Clip("Deer"));
		Assert.Contains("[sound] animalDeath", Log);
		Do("wait 13");
		Assert.Null(Get("Deer"));
	}

	[Fact]
	public void WolfChasesThePlayerAndDiesToAnAttack()
	{
		Start("Level1");
		Do("put Deer 100 0 100", "wait 2");
		Assert.Equal("run", Clip("Wolf"));
		Assert.True(Position("Wolf").magnitude < 28.3f - 5);
		Do("wait 11", "click ObjectiveOK", "put Deer 100 0 100", "wait 1", "click AttackButton");
		Assert.Equal(1, StaticVariables.NoofAnimalsDied);
		Assert.True(StaticVariables.isDeathAppear);
		Do("wait 1.1");
		Assert.Equal("death", Clip("Wolf"));
		Assert.Contains("[sound] wildDeath", Log);
		Do("wait 7");
		Assert.Null(Get("Wolf"));
	}

	[Fact]
	public void CrocodileBitesDrainsHealthAndDiesAfterTwoHits()
	{
		Level(3);
		Do("put Crocodile 0 0 2", "wait 0.1");
		Assert.Equal("attack", Clip("Crocodile"));
		Assert.Contains("[sound] animalSound", Log);
		// Precision 0: the first touch is expected to bring health to 90.
		Assert.Equal(90, StaticVariables.mHealth, 0);
		Do("click AttackButton", "wait 1");
		Assert.NotNull(Get("Crocodile"));
		Assert.Equal(0, StaticVariables.NoofAnimalsDied);
		Do("click AttackButton", "wait 1");
		Assert.Equal(0, StaticVariables.NoofAnimalsDied);
		// The first two attacks land but do not kill; after waiting 3 s the third one does.
		Do("wait 3", "click AttackButton");
		Assert.Equal(1, StaticVariables.NoofAnimalsDied);
		Assert.Equal("death", Clip("Crocodile"));
		Do("wait 1.1");
		Assert.Null(Get("Crocodile"));
	}

	[Fact]
	public void ChargingElephantRunsAtThePlayerAndDiesAfterFiveHits()
	{
		Level(4);
		Do("put WildElephant 0 0 15", "wait 0.1");
		Assert.Equal("run", Clip("WildElephant"));
		Do("wait 3");
		Assert.True(Position("WildElephant").z < 8);
		Assert.Equal(90, StaticVariables.mHealth, 0);
		Hit("WildElephant");
		// After one of the five hits, the red bar's x scale is expected at 0.8, and at the kill it
		// reaches 0.
		Assert.Equal(0.8f, Get("WildElephantRed").transform.localScale.x, 2);
		Hit("WildElephant", 3);
		Assert.Equal(0, StaticVariables.NoofAnimalsDied);
		// The fifth attack is made here by hand instead of through Hit, so the kill, the player's
		// attack clip and the vibration can be checked 0.1 s later.
		Do("put WildElephant 0 0 2", "wait 0.1", "click AttackButton", "wait 0.1");
		Assert.Equal(1, StaticVariables.NoofAnimalsDied);
		Assert.Equal("attack", Clip("Player"));
		Assert.Contains("[vibrate]", Log);
		Assert.Equal(0, Get("WildElephantRed").transform.localScale.x, 2);
	}

	[Fact]
	public void TuskElephantDrainsHealthAndBleedsOutAfterFourHits()
	{
		Level(5);
		Do("put Elephant 0 0 2", "wait 0.1");
		Assert.Equal("TuskComboAttack", Clip("Elephant"));
		Assert.Equal(90, StaticVariables.mHealth, 0);
		Hit("Elephant", 3);
		Assert.Equal(0, StaticVariables.NoofAnimalsDied);
		Do("put Elephant 0 0 2", "wait 0.1", "click AttackButton");
		Assert.Equal(1, StaticVariables.NoofAnimalsDied);
		// Unity names an instantiated copy with "(Clone)". This blood object must appear at the
		// kill and be gone about 4 s after it.
		Assert.NotNull(Get("Blood(Clone)"));
		Assert.Contains("[vibrate]", Log);
		Do("wait 0.1");
		Assert.Equal("death", Clip("Elephant"));
		AttackAgainAfterDeath("Elephant");
		Do("wait 4");
		Assert.Null(Get("Blood(Clone)"));
	}

	[Fact]
	public void BigElephantDrainsTwentyAndDiesAfterFourHits()
	{
		Level(8);
		Do("put BigElephant 0 0 2", "wait 0.1");
		Assert.Equal("TuskComboAttack", Clip("BigElephant"));
		// This elephant's touch is expected to take 20 health where the others take 10.
		Assert.Equal(80, StaticVariables.mHealth, 0);
		Hit("BigElephant", 3);
		Assert.Equal(0, StaticVariables.NoofAnimalsDied);
		Do("put BigElephant 0 0 2", "wait 0.1", "click AttackButton");
		Assert.Equal(1, StaticVariables.NoofAnimalsDied);
		Assert.Equal("death", Clip("BigElephant"));
		AttackAgainAfterDeath("BigElephant");
	}

	[Fact]
	public void CubRoamsBetweenItsPoints()
	{
		Start("Level1");
		Do("wait 1");
		Assert.Equal("run", Clip("Cub"));
		// Within a second the cub must pass z 4.5, and 6 s later it must be more than 2 units from
		// CubPos1.
		Assert.True(Position("Cub").z > 4.5f);
		Do("wait 6");
		Assert.True(Vector3.Distance(Position("Cub"), Position("CubPos1")) > 2);
	}
}
