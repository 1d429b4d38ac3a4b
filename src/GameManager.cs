using UnityEngine;

/// <summary>
/// Sits on the object tagged GAMEMANAGER and takes the end of each round.
/// </summary>
public class GameManager : MonoBehaviour {
	/// <summary>
	/// The GameManager of the object tagged GAMEMANAGER, or null when no object has that tag.
	/// </summary>
	public static GameManager GetGameManager_cp(){
		GameObject gameManagerObj = GameObject.FindWithTag("GAMEMANAGER");
		if(gameManagerObj == null){
			return null;
		}
		return gameManagerObj.GetComponent<GameManager>();
	}

	/// <summary>
	/// PumpingMachine sends this by SendMessage when its round is over.
	/// </summary>
	public void PumpingDelegateWhenFinishPumping(){
		Debug.Log(MyShared.shared().stageKindOf + " round " + MyShared.shared().rotationStageCount + " is over");
	}
};
