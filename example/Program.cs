using System;
using UnityEngine;

/// <summary>
/// The start: does Unity's part and no more. It builds what a stage's scene holds and plays frames
/// until the PumpingMachine's object is gone.
/// Usage: example &lt;Forest|Snow|Desert|Machine|Mystery&gt; &lt;round&gt;
/// </summary>
public static class Program {
	public static void Main(string[] args){
		PumpingMachine machine = BuildScene((GlobalHeader.StageKindOf)Enum.Parse(typeof(GlobalHeader.StageKindOf), args[0]), int.Parse(args[1]));
		while(machine != null){
			Engine.Frame();
		}
	}

	/// <summary>
	/// Loads an empty scene and puts in it the game manager, the hidden merchant and the
	/// PumpingMachine, for the given stage and round.
	/// </summary>
	public static PumpingMachine BuildScene(GlobalHeader.StageKindOf _stage, int _round){
		Engine.LoadScene();
		MyShared.shared().stageKindOf = _stage;
		MyShared.shared().rotationStageCount = _round;

		GameObject gameManagerObj = new GameObject("GameManager");
		gameManagerObj.tag = "GAMEMANAGER";
		gameManagerObj.AddComponent<GameManager>();

		GameObject shopManObj = new GameObject("ShopMan");
		shopManObj.AddComponent<Animation>();
		shopManObj.SetActive(false);

		PumpingMachine machine = new GameObject("PumpingMachine").AddComponent<PumpingMachine>();
		machine.shopManObj = shopManObj;
		return machine;
	}
}
