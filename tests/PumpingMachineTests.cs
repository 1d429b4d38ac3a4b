using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the one scene and MyShared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PumpingMachineTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test reads only its own output.
	/// </summary>
	StringWriter screen = new StringWriter();

	/// <summary>Builds the stage's scene as the example does and plays its first frame.</summary>
	PumpingMachine Play(GlobalHeader.StageKindOf _stage, int _round){
		// Redirected before the scene is built, so the enter lines of the first objects are
		// captured too.
		Console.SetOut(screen);
		PumpingMachine machine = Program.BuildScene(_stage, _round);
		// This frame runs Start on the new behaviours at time 0, and Time.time is 0.02 afterwards.
		Engine.Frame();
		return machine;
	}

	/// <summary>Plays every frame up to and including the given time.</summary>
	static void PlayTo(float _time){
		// Each frame runs at the current time and then advances it. With _time 40, the frame at 40
		// runs and the loop stops at 40.02.
		while(Time.time <= _time){
			Engine.Frame();
		}
	}

	/// <summary>The times of the printed lines that end with the given text.</summary>
	float[] TimesOf(string _text){
		// TrimEnd drops a trailing carriage return. The first token is the time, parsed with the
		// invariant culture it was printed with.
		return screen.ToString().Split('\n').Select(line => line.TrimEnd()).Where(line => line.EndsWith(" " + _text))
			.Select(line => float.Parse(line.Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
	}

	[Theory]
	[InlineData(GlobalHeader.StageKindOf.Forest, 1, 15, "GreenHead1", 197f)]
	[InlineData(GlobalHeader.StageKindOf.Snow, 1, 17, "SnowMunchi1", 200f)]
	[InlineData(GlobalHeader.StageKindOf.Desert, 1, 20, "ToothGolem1", 200f)]
	[InlineData(GlobalHeader.StageKindOf.Machine, 1, 14, "DrillMan", 200f)]
	[InlineData(GlobalHeader.StageKindOf.Mystery, 1, 16, "Baloon1", 200f)]
	[InlineData(GlobalHeader.StageKindOf.Forest, 2, 20, "IronPinTank1", 300f)]
	[InlineData(GlobalHeader.StageKindOf.Forest, 3, 21, "GreenHead1", 250f)]
	[InlineData(GlobalHeader.StageKindOf.Forest, 4, 24, "GreenHead1", 250f)]
	public void RoundRegistersItsTableAndEndsAtItsLength(GlobalHeader.StageKindOf _stage, int _round, int _pumps, string _firstID, float _length){
		PumpingMachine machine = Play(_stage, _round);
		Assert.Equal(_pumps, machine.arrayOfPump.Count);
		Assert.Equal(_firstID, ((Pump)machine.arrayOfPump[0]).ID);

		// Stops after the frame just before the round's length, so the end message must not exist
		// yet. The next call plays the frame at _length.
		PlayTo(_length - 0.02f);
		Assert.False(machine == null);
		Assert.Empty(TimesOf(_stage + " round " + _round + " is over"));
		PlayTo(_length);
		Assert.True(machine == null);
		Assert.Equal(new[]{ _length }, TimesOf(_stage + " round " + _round + " is over"));
	}

	[Fact]
	public void PumpSendsItsKindEachIntervalThenHandsItselfBack(){
		PumpingMachine machine = Play(GlobalHeader.StageKindOf.Forest, 1);
		Pump greenHead1 = (Pump)machine.arrayOfPump[0];

		PlayTo(60);
		// 24 spawns at 2.5-second steps, from 0 to 57.5.
		Assert.Equal(Enumerable.Range(0, 24).Select(i => i * 2.5f), TimesOf("GreenHead(Clone) enters the scene"));
		Assert.False(machine.arrayOfPump.Contains(greenHead1));
		Assert.True(greenHead1 == null);
	}

	[Fact]
	public void WindowShorterThanItsIntervalSendsOneEnemy(){
		Play(GlobalHeader.StageKindOf.Forest, 1);
		PlayTo(197);
		Assert.Equal(new[]{ 195f }, TimesOf("RedHead(Clone) enters the scene"));
	}

	[Fact]
	public void MerchantVisitsEvery40SecondsUntilTheRoundEnds(){
		PumpingMachine machine = Play(GlobalHeader.StageKindOf.Forest, 1);
		GameObject shopMan = machine.shopManObj;

		PlayTo(39.98f);
		Assert.False(shopMan.activeSelf);
		PlayTo(40);
		Assert.True(shopMan.activeSelf);
		Assert.Equal(new Vector3(660, 200, -20), shopMan.transform.position);
		PlayTo(400);
		Assert.Equal(new[]{ 40f, 80f, 120f, 160f }, TimesOf("ShopMan plays its animation"));
	}

	[Fact]
	public void FinishDestroysThePumpsStillListedAndTellsTheGameManager(){
		PumpingMachine machine = Play(GlobalHeader.StageKindOf.Forest, 1);
		PlayTo(30);
		Pump[] listed = machine.arrayOfPump.Cast<Pump>().ToArray();

		// After PlayTo(30) the time is 30.02, so the end message carries that time. The destroys
		// it asks for are carried out in the next Frame.
		machine.Finish();
		Engine.Frame();
		Assert.Equal(15, listed.Length);
		Assert.All(listed, pump => Assert.True(pump == null));
		Assert.True(machine == null);
		Assert.Equal(new[]{ 30.02f }, TimesOf("Forest round 1 is over"));
		PlayTo(100);
		Assert.DoesNotContain(TimesOf("GreenHead(Clone) enters the scene"), time => time > 30.02f);
	}

	[Fact]
	public void RemovePumpWithIDDropsOnlyTheFirstPumpWithThatID(){
		PumpingMachine machine = Play(GlobalHeader.StageKindOf.Forest, 1);
		// Entries 1 and 11 both carry the ID YellowHead1. The test expects no YellowHead spawns
		// through 130.
		Pump first = (Pump)machine.arrayOfPump[1];
		Pump second = (Pump)machine.arrayOfPump[11];

		machine.RemovePumpWithID("NoSuchPump");
		Assert.Equal(15, machine.arrayOfPump.Count);
		machine.RemovePumpWithID("YellowHead1");
		Engine.Frame();
		Assert.Equal(14, machine.arrayOfPump.Count);
		Assert.True(first == null);
		Assert.True(machine.arrayOfPump.Contains(second));
		PlayTo(130);
		Assert.Empty(TimesOf("YellowHead(Clone) enters the scene"));
	}
}
