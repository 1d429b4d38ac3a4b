using UnityEngine;
using System.Collections;

/// <summary>
/// Sends one kind of enemy in a timed window counted from its registration: one at the start time,
/// then one every interval while before the end time. At the end time it hands itself back to the
/// PumpingMachine, which drops and destroys it.
/// </summary>
public class Pump : MonoBehaviour {
	public string ID;
	private PumpingMachine.PumpingKindOf kindOf;
	private float startTime;
	private float endTime;
	private float intervalTime;

	public void RegisterScheduler(PumpingMachine.PumpingKindOf _kindOf, float _startTime, float _endTime, float _intervalTime, string _ID){
		kindOf = _kindOf;
		startTime = _startTime;
		endTime = _endTime;
		intervalTime = _intervalTime;
		ID = _ID;
		StartCoroutine(Pumping(Time.time));
	}

	/// <summary>
	/// Each spawn time is counted from the start time, not from the frames measured so far, so the
	/// same window always gives the same spawns.
	/// </summary>
	IEnumerator Pumping(float _registeredTime){
		for(int i = 0; startTime + i * intervalTime < endTime; i++){
			while(Time.time < _registeredTime + startTime + i * intervalTime){
				yield return null;
			}
			Instantiate(Resources.Load("Prefabs/Monster/" + kindOf));
		}
		while(Time.time < _registeredTime + endTime){
			yield return null;
		}
		PumpingMachine machine = (PumpingMachine)FindObjectOfType(typeof(PumpingMachine));
		machine.Delegate_PumpWhenFinish(this);
	}
};
