/*
 * Runs one timed schedule of pump registrations for the current stage and then tears itself down.
 * Start picks a coroutine by the shared stage kind, and that coroutine picks a list by the shared
 * rotation count. It registers every entry of that list in the same frame through RegisterPump,
 * waits once for the stage length, and calls Finish. Each registration instantiates a Pump prefab,
 * passes it a kind, start, end, interval and ID, and keeps its Pump component in arrayOfPump, a
 * list this class owns and later empties. In parallel, a repeating invoke shows the shop object
 * every 40 seconds until Finish cancels it, sends the finish message to the game manager object
 * and destroys the machine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The coroutine and the repeating invoke both live on this component, so both stop when Finish
/// destroys its GameObject. Destroying the object any earlier stops the schedule before Finish
/// runs, which means the finish message is never sent and the registered pumps are never cleaned up
/// by this class.
/// </summary>
public class PumpingMachine : MonoBehaviour {	
	//펌핑 종류
	public enum PumpingKindOf{
		/// <summary>
		/// Values start at zero with GreenHead and follow declaration order. Inserting a member in
		/// the middle therefore shifts the integer of every later member, and any integer stored
		/// elsewhere would then name a different kind.
		/// </summary>
		GreenHead,
		YellowHead,
		RedHead,
		GreenOctopus,
		RedOctopus,
		GreenWorm,
		PurpleJumpMon,
		SkinCannon,
		FlySlime,
		SnowMungchi,
		RockThrower,
		ToothGolem,
		FlyZombie,
		LegFish,
		CrazyDog,
		DrillMan,
		RobotChild,
		Baloon,
		BlackCircle,
		BlackBar,
		GreenBigFoot,
		IronPinPanel,
		IronPinTank,
		RobotBigLeg,
		Topni,
		};
	
	public GameObject shopManObj;	//상인이
	/// <summary>
	/// Awake assigns 40 before Start reads this field, so any value set in the Inspector is
	/// replaced. Start uses it as both the first delay and the repeat period of the shop
	/// appearance.
	/// </summary>
	public float intervalTimeOfShopManAppear;
	/// <summary>
	/// Found by the GAMEMANAGER tag in Awake, and used only by Finish. If no object carries that
	/// tag, the field stays null and the SendMessage call in Finish throws before the pumps' owner,
	/// this machine, is destroyed.
	/// </summary>
	private GameObject gameManagerObj;
	private GameManager cp_gameManager;
	/// <summary>
	/// Singleton handle cached in Awake. Each coroutine reads rotationStageCount from it only in
	/// its opening if chain, so changing the count after the schedule has started does not change
	/// the running list.
	/// </summary>
	private MyShared share;
	/// <summary>
	/// Holds the Pump component of each registered entry, in registration order. RegisterPump
	/// appends to it, RemovePumpWithID and Delegate_PumpWhenFinish each remove one entry, and
	/// Finish destroys the GameObject of each entry still listed. A pump removed earlier is
	/// therefore not destroyed a second time. Elements are stored as object, so reads need a cast
	/// back to Pump.
	/// </summary>
	public ArrayList arrayOfPump = new ArrayList();
		
	/// <summary>
	/// Awake runs before Start on the same object. The singleton, the game manager handles and the
	/// 40-second interval are therefore all set by the time Start launches the schedule.
	/// </summary>
	void Awake(){
		intervalTimeOfShopManAppear = 40.0f;	//상인이

		share = MyShared.shared();
		cp_gameManager = GameManager.GetGameManager_cp();
		gameManagerObj = GameObject.FindWithTag("GAMEMANAGER");
	}
	
	/// <summary>
	/// The stage kind selects exactly one coroutine. A kind that matches none of the five checks
	/// starts no coroutine, so Finish is never reached from here and the machine stays alive with
	/// only the shop appearance repeating.
	/// </summary>
	void Start () {
		//스테이지에 맞는 펌핑 기계를 작동
		if(MyShared.shared().stageKindOf == GlobalHeader.StageKindOf.Forest){
			// StartCoroutine with a method name is resolved at run time. If a StartPumping method
			// is renamed without updating its string, that stage gets no schedule, and the mistake
			// shows up only at run time, not at compile time.
			StartCoroutine("StartPumpingForest");
		}
		else if(MyShared.shared().stageKindOf == GlobalHeader.StageKindOf.Snow){
			StartCoroutine("StartPumpingSnow");
		}
		else if(MyShared.shared().stageKindOf == GlobalHeader.StageKindOf.Desert){
			StartCoroutine("StartPumpingDesert");
		}
		else if(MyShared.shared().stageKindOf == GlobalHeader.StageKindOf.Machine){
			StartCoroutine("StartPumpingMachine");
		}
		else if(MyShared.shared().stageKindOf == GlobalHeader.StageKindOf.Mystery){
			StartCoroutine("StartPumpingMystery");
		}
		
		// The first call comes after 40 seconds and then every 40 seconds, timed from this Start,
		// the same frame the coroutine begins. Forest rotation 1 waits 197 seconds, so the shop
		// appears at 40, 80, 120 and 160 before CancelInvoke in Finish stops the cycle.
		InvokeRepeating("SchedulerShopMan",intervalTimeOfShopManAppear,intervalTimeOfShopManAppear);
	}	
	
	/// <summary>
	/// Every branch registers all of its entries before its only yield, so every Pump receives its
	/// values in the frame this coroutine starts. The wait afterwards is the stage length: 197,
	/// 300, 250 and 250 for the four branches. In each branch it is at least the largest end value
	/// registered there.
	/// </summary>
	IEnumerator StartPumpingForest(){		
		// Rotation counts 1, 2 and 3 each have their own list. Any other value falls through to
		// the final else list, including 0, a negative number or anything above 3.
		if(share.rotationStageCount == 1){
			// IDs are not unique within a branch. FlySlime1 and YellowHead1 are each registered
			// twice here, so RemovePumpWithID with either ID removes only the earlier
			// registration, the one in this opening block.
			RegisterPump(PumpingKindOf.GreenHead,0.0f,60.0f,2.5f,"GreenHead1");
			RegisterPump(PumpingKindOf.YellowHead,10.0f,60.0f,5.0f,"YellowHead1");
			RegisterPump(PumpingKindOf.FlySlime, 20.0f, 60.0f, 20.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.GreenOctopus, 30.0f, 60.0f, 12.0f, "GreenOctopus1");
			RegisterPump(PumpingKindOf.RedOctopus, 40.0f, 60.0f, 20.0f, "RedOctopus1");
			
			RegisterPump(PumpingKindOf.GreenHead,65.0f,85.0f,0.8f,"GreenHead2");
			RegisterPump(PumpingKindOf.PurpleJumpMon, 90.0f, 110.0f, 7.0f, "PrupleJumpMon1");
			
			RegisterPump(PumpingKindOf.FlySlime, 110.0f, 130.0f, 5.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.GreenWorm, 110.0f, 130.0f, 8.0f, "GreenWorm1");
			RegisterPump(PumpingKindOf.GreenHead,110.0f,130.0f,2.0f,"GreenHead3");
						
			RegisterPump(PumpingKindOf.SkinCannon, 135.0f, 165.0f, 13.5f, "SkinCannon1");
			RegisterPump(PumpingKindOf.YellowHead,135.0f,165.0f,5.0f,"YellowHead1");
			
			RegisterPump(PumpingKindOf.GreenBigFoot, 170.0f, 190.0f, 5.0f, "GreenBigFoot1");
			RegisterPump(PumpingKindOf.YellowHead,170.0f,190.0f,10.0f,"YellowHead2");
			
			// Start 195 and end 196 give a window one unit long with an interval value of 100. The
			// coroutine's 197-second wait leaves one unit after this last end value before Finish
			// runs.
			RegisterPump(PumpingKindOf.RedHead,195.0f,196.0f,100.0f,"RedHead1");
			
			yield return new WaitForSeconds(197.0f);
		}
		else if(share.rotationStageCount == 2){
			// Registration order does not follow start order here: IronPinTank starts at 7 but is
			// registered before two entries that start at 0. The list keeps registration order,
			// which is the order Finish walks and RemovePumpWithID searches.
			RegisterPump(PumpingKindOf.IronPinTank, 7.0f, 40.0f, 5.0f, "IronPinTank1");
			RegisterPump(PumpingKindOf.FlySlime, 0.0f, 40.0f, 4.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.GreenHead,0.0f,40.0f,2.0f,"GreenHead1");
			
			RegisterPump(PumpingKindOf.SkinCannon, 45.0f, 80.0f, 5.0f, "SkinCannon1");
			RegisterPump(PumpingKindOf.RedOctopus, 50.0f, 80.0f, 6.0f, "RedOctopus1");
			RegisterPump(PumpingKindOf.FlySlime, 55.0f, 80.0f, 3.0f, "FlySlime2");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 85.0f, 90.0f, 0.8f, "RobotBigLeg");
			
			RegisterPump(PumpingKindOf.GreenHead, 92.0f, 110.0f, 1.0f, "GreenHead2");
			RegisterPump(PumpingKindOf.GreenHead, 92.0f, 110.0f, 0.8f, "YellowHead1");
			
			RegisterPump(PumpingKindOf.GreenWorm, 110.0f, 150.0f, 4.0f, "GreenWorm1");
			RegisterPump(PumpingKindOf.RedHead, 110.0f, 150.0f, 20.0f, "RedHead1");
			
			// 155 is an int literal, and C# converts it implicitly to float for the parameter, so
			// it behaves exactly like 155.0f.
			RegisterPump(PumpingKindOf.RedOctopus, 155, 190.0f, 2.0f, "RedOctopus2");
			RegisterPump(PumpingKindOf.GreenOctopus, 155, 190.0f, 1.5f, "GreenOctopus1");
			RegisterPump(PumpingKindOf.BlackCircle, 195, 250.0f, 10.0f, "BlackCircle1");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 210.0f, 220.0f, 1.0f, "RobotBigLeg");
			
			RegisterPump(PumpingKindOf.FlySlime, 220.0f, 250.0f, 4.0f, "FlySlime2");
			
			RegisterPump(PumpingKindOf.RedHead, 255.0f, 300.0f, 8.0f, "RedHead2");
			RegisterPump(PumpingKindOf.GreenHead, 255.0f, 300.0f, 2.0f, "GreenHead2");
			
			// The _Continue entries span most of the stage and overlap the short blocks above.
			// With start 20, end 300 and interval 40, the span holds (300 - 20) / 40 = 7 whole
			// intervals.
			RegisterPump(PumpingKindOf.GreenBigFoot, 20.0f, 300.0f, 40.0f, "GreenBigFoot_Continue1");
			RegisterPump(PumpingKindOf.PurpleJumpMon, 30.0f, 300.0f, 30.0f, "PrupleJumpMon_Continue1");
			
			yield return new WaitForSeconds(300.0f);
		}
		else if(share.rotationStageCount == 3){
			RegisterPump(PumpingKindOf.GreenHead, 5.0f, 30.0f, 0.7f, "GreenHead1");
			RegisterPump(PumpingKindOf.YellowHead, 5.0f, 30.0f, 1.2f, "YellowHead1");
			RegisterPump(PumpingKindOf.FlySlime, 20.0f, 30.0f, 1.0f, "FlySlime1");
			
			RegisterPump(PumpingKindOf.RedHead, 35.0f, 60.0f, 5.0f, "RedHead1");
			RegisterPump(PumpingKindOf.FlyZombie, 35.0f, 45.0f, 4.0f, "FlyZombie1");
			RegisterPump(PumpingKindOf.RobotBigLeg, 50.0f, 60.0f, 1.0f, "RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.RedOctopus, 65.0f, 100.0f, 1.0f, "RedOctopus");
			RegisterPump(PumpingKindOf.GreenOctopus, 75.0f, 100.0f, 0.8f, "GreenOctopus1");
			RegisterPump(PumpingKindOf.GreenWorm, 65.0f, 100.0f, 3.0f, "GreenWorm1");
			
			RegisterPump(PumpingKindOf.Topni, 105.0f, 150.0f, 20.0f,"Topni1");
			RegisterPump(PumpingKindOf.PurpleJumpMon, 105.0f, 150.0f, 5.0f, "PurpleJumpMon1");
			RegisterPump(PumpingKindOf.FlySlime, 105.0f, 150.0f, 7.0f, "FlySlime2");
			
			RegisterPump(PumpingKindOf.SkinCannon, 155.0f, 200.0f, 7.0f, "SkinCannon1");
			RegisterPump(PumpingKindOf.YellowHead, 155.0f, 200.0f, 2.0f, "YellowHead2");
			
			RegisterPump(PumpingKindOf.GreenBigFoot, 165.0f, 175.0f, 2.0f, "GreenBigFoot2");
			
			RegisterPump(PumpingKindOf.GreenBigFoot, 185.0f, 195.0f, 2.0f, "GreenBigFoot3");
			
			RegisterPump(PumpingKindOf.BlackCircle, 200.0f, 250.0f, 4.0f, "BlackCircle3");
			RegisterPump(PumpingKindOf.GreenHead, 200.0f, 250.0f, 5.0f, "GreenHead3");
			RegisterPump(PumpingKindOf.BlackBar, 210.0f, 250.0f, 4.0f, "BlackBar3");
			
			// Rotation 3's continuous entries end at 240 while the wait runs to 250. The final 10
			// units are covered only by the blocks that run from 200 or 210 to 250.
			RegisterPump(PumpingKindOf.GreenBigFoot, 10.0f, 240.0f, 15.0f, "GreenBigFoot_Continue1");
			RegisterPump(PumpingKindOf.BlackCircle, 60.0f, 240.0f, 30.0f, "BlackCircle_Continue1");
			
			yield return new WaitForSeconds(250.0f);
		}
		else{
			RegisterPump(PumpingKindOf.GreenHead, 5.0f, 30.0f, 0.7f, "GreenHead1");
			RegisterPump(PumpingKindOf.YellowHead, 5.0f, 30.0f, 1.0f, "YellowHead1");
			RegisterPump(PumpingKindOf.FlySlime, 20.0f, 30.0f, 1.0f, "FlySlime1");
			
			RegisterPump(PumpingKindOf.RedHead, 35.0f, 60.0f, 5.0f, "RedHead1");
			RegisterPump(PumpingKindOf.FlyZombie, 35.0f, 45.0f, 4.0f, "FlyZombie1");
			RegisterPump(PumpingKindOf.RobotBigLeg, 50.0f, 60.0f, 1.0f, "RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.RedOctopus, 65.0f, 100.0f, 0.8f, "RedOctopus");
			RegisterPump(PumpingKindOf.GreenOctopus, 75.0f, 100.0f, 0.8f, "GreenOctopus1");
			RegisterPump(PumpingKindOf.GreenWorm, 65.0f, 100.0f, 3.0f, "GreenWorm1");
			
			RegisterPump(PumpingKindOf.Topni, 105.0f, 150.0f, 20.0f,"Topni1");
			RegisterPump(PumpingKindOf.PurpleJumpMon, 105.0f, 150.0f, 4.0f, "PurpleJumpMon1");
			RegisterPump(PumpingKindOf.FlySlime, 105.0f, 150.0f, 5.0f, "FlySlime2");
			
			RegisterPump(PumpingKindOf.SkinCannon, 155.0f, 200.0f, 7.0f, "SkinCannon1");
			RegisterPump(PumpingKindOf.YellowHead, 155.0f, 200.0f, 1.5f, "YellowHead2");
			
			RegisterPump(PumpingKindOf.GreenBigFoot, 165.0f, 175.0f, 1.7f, "GreenBigFoot2");
			
			RegisterPump(PumpingKindOf.GreenBigFoot, 185.0f, 195.0f, 1.7f, "GreenBigFoot3");
			
			RegisterPump(PumpingKindOf.BlackCircle, 200.0f, 250.0f, 3.0f, "BlackCircle3");
			RegisterPump(PumpingKindOf.GreenHead, 200.0f, 250.0f, 3.0f, "GreenHead3");
			RegisterPump(PumpingKindOf.BlackBar, 210.0f, 250.0f, 4.0f, "BlackBar3");
			RegisterPump(PumpingKindOf.Baloon, 220.0f, 250.0f, 7.0f, "Baloon2");
			
			RegisterPump(PumpingKindOf.GreenHead, 50.0f, 250.0f, 10.0f, "GreenHead_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot, 10.0f, 240.0f, 15.0f, "GreenBigFoot_Continue1");
			RegisterPump(PumpingKindOf.RockThrower, 50.0f, 240.0f, 20.0f, "RockThrower_Continue1");
			RegisterPump(PumpingKindOf.BlackCircle, 60.0f, 240.0f, 30.0f, "BlackCircle_Continue1");
						
			yield return new WaitForSeconds(250.0f);
		}
		
		// Finish runs when the wait ends, whatever pumps are still listed. Any Pump still in
		// arrayOfPump at that moment is destroyed regardless of the end value it was registered
		// with.
		Finish();		
	}
	
	/// <summary>
	/// Same shape as the forest coroutine: one list each for rotation counts 1 to 3, an else list
	/// for every other value, all entries registered in one frame, then a single wait of 200, 300,
	/// 250 or 250 before Finish.
	/// </summary>
	IEnumerator StartPumpingSnow(){
		// GreenHead1 is registered twice in this branch, with windows 10–30 and 60–100. Because
		// the two share one ID, RemovePumpWithID cannot target the second one, as the search
		// always stops at the first.
		if(share.rotationStageCount == 1){
			RegisterPump(PumpingKindOf.SnowMungchi, 5.0f, 30.0f, 5.5f, "SnowMunchi1");
			RegisterPump(PumpingKindOf.RedOctopus, 0.0f, 15.0f, 3.0f, "RedOctopus1");
			RegisterPump(PumpingKindOf.GreenHead, 10.0f, 30.0f, 2.0f, "GreenHead1");
			
			RegisterPump(PumpingKindOf.FlySlime, 35.0f, 60.0f, 2.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.SnowMungchi, 40.0f, 60.0f, 2.5f, "SnowMunchi2");
			
			RegisterPump(PumpingKindOf.GreenHead, 60.0f, 100.0f, 2.0f, "GreenHead1");
			RegisterPump(PumpingKindOf.SkinCannon, 60.0f, 100.0f, 13.5f, "SkinCannon1");
			RegisterPump(PumpingKindOf.GreenBigFoot, 65.0f, 100.0f, 20.0f, "GreenBigFoot1");
			
			RegisterPump(PumpingKindOf.RedHead, 105.0f, 106.5f, 1.0f, "RedHead1");
			
			RegisterPump(PumpingKindOf.GreenHead, 130.0f, 150.0f, 5.5f, "GreenHead2");
			
			RegisterPump(PumpingKindOf.SnowMungchi, 130.0f, 200.0f, 10.0f, "SnowMungchi3");
			
			RegisterPump(PumpingKindOf.GreenHead, 150.0f, 162.0f, 0.6f, "GreenHead3");
			
			RegisterPump(PumpingKindOf.SkinCannon, 165.0f, 200.0f, 15.0f, "SkinCannon2");
			RegisterPump(PumpingKindOf.PurpleJumpMon, 165.0f, 200.0f, 6.0f, "PurpleJumpMon1");
			
			
			RegisterPump(PumpingKindOf.SnowMungchi, 20.0f, 200.0f, 20.0f, "SnowMungchi_Continue1");
			RegisterPump(PumpingKindOf.YellowHead, 30.0f, 200.0f, 15.0f, "YellowHead_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot, 50.0f, 200.0f, 20.0f, "GreenBigFoot_Continue1");
			
			yield return new WaitForSeconds(200.0f);
		}
		else if(share.rotationStageCount == 2){
			RegisterPump(PumpingKindOf.SnowMungchi, 5.0f, 30.0f, 3.0f, "SnowMunchi1");
			RegisterPump(PumpingKindOf.FlySlime, 0.0f, 30.0f, 3.5f, "FlySlime1");
			// The Topni entries in this branch use interval values of 100 and 1000 against windows
			// 1 to 15 units long, so in each of them the interval value is larger than the window.
			RegisterPump(PumpingKindOf.Topni, 10.0f, 11.0f, 100.0f,"Topni");
			
			RegisterPump(PumpingKindOf.YellowHead, 35.0f, 60.0f, 1.0f, "YellowHead1");
			RegisterPump(PumpingKindOf.GreenHead, 35.0f, 60.0f, 1.5f, "GreenHead1");
			RegisterPump(PumpingKindOf.RedOctopus, 35.0f, 60.0f, 3.0f, "RedOctopus1");
			
			RegisterPump(PumpingKindOf.RedHead, 65.0f, 95.0f, 10.0f, "RedHead1");
			RegisterPump(PumpingKindOf.SkinCannon, 65.0f, 95.0f, 7.0f, "SkinCannon1");
			
			RegisterPump(PumpingKindOf.SnowMungchi, 100.0f, 110.0f, 0.6f, "SnowMunchi2");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 110.0f, 120.0f, 1.0f, "RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime, 120.0f, 140.0f, 2.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.Topni, 125.0f, 140.0f, 1000.0f,"Topni2");
			
			RegisterPump(PumpingKindOf.GreenWorm, 150.0f, 180.0f, 3.0f, "GreenWorm1");
			RegisterPump(PumpingKindOf.SkinCannon, 150.0f, 180.0f, 8.0f, "SkinCannon2");
			RegisterPump(PumpingKindOf.YellowHead, 150.0f, 180.0f, 2.0f, "YellowHead2");
			
			RegisterPump(PumpingKindOf.IronPinTank, 185.0f, 240.0f, 12.0f, "IronPinTank");
			RegisterPump(PumpingKindOf.GreenOctopus, 185.0f, 240.0f, 5.0f, "GreenOctopus2");
			RegisterPump(PumpingKindOf.GreenHead, 185.0f, 240.0f, 2.0f, "GreenHead3");
			
			RegisterPump(PumpingKindOf.Topni, 210.0f, 211.0f, 1000.0f,"Topni3");
			
			RegisterPump(PumpingKindOf.PurpleJumpMon,245.0f,300.0f,10.0f,"PurpleJumpMon");
			RegisterPump(PumpingKindOf.RedHead, 245.0f, 300.0f, 15.0f, "RedHead3");
			RegisterPump(PumpingKindOf.RedOctopus, 245.0f, 300.0f, 4.0f, "RedOctopus3");
			RegisterPump(PumpingKindOf.RedOctopus, 245.0f, 300.0f, 10.0f, "FlySlime3");
			
			// Starts at 0 and ends at 300, the full stage wait. It is the only entry in this
			// branch whose window covers the whole stage.
			RegisterPump(PumpingKindOf.SnowMungchi, 0.0f, 300.0f, 20.0f, "SnowMunchi_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot, 60.0f, 300.0f, 40.0f, "GreenBigFoot_Continue1");
			RegisterPump(PumpingKindOf.BlackCircle, 180.0f, 300.0f, 20.0f, "BlackCircle_Continue1");
			
			yield return new WaitForSeconds(300.0f);
		}
		else if(share.rotationStageCount == 3){
			// SnowMunchi1, GreenHead1 and YellowHead1 each appear twice in this branch: once in
			// the opening block and again in the block from 125. A removal by one of these IDs
			// reaches only the opening one.
			RegisterPump(PumpingKindOf.SnowMungchi, 5.0f, 40.0f, 1.0f, "SnowMunchi1");
			RegisterPump(PumpingKindOf.GreenHead, 5.0f, 20.0f, 0.8f, "GreenHead1");
			RegisterPump(PumpingKindOf.YellowHead, 20.0f, 40.0f, 0.8f, "YellowHead1");
			
			RegisterPump(PumpingKindOf.FlySlime, 45.0f, 80.0f, 5.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.IronPinTank, 45.0f, 80.0f, 11.0f, "IronPinTank1");
			RegisterPump(PumpingKindOf.Baloon,45.0f,80.0f,3.0f,"Baloon");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,80.0f,90.0f,0.6f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.GreenBigFoot,90.0f,100.0f,1.5f,"GreenBigFoot1");

			RegisterPump(PumpingKindOf.BlackBar, 100.0f, 120.0f, 5.0f, "BlackBar1");
			RegisterPump(PumpingKindOf.Topni, 100.0f, 120.0f, 1000.0f,"Topni1");
			
			RegisterPump(PumpingKindOf.SnowMungchi, 125.0f, 160.0f, 1.0f, "SnowMunchi1");
			RegisterPump(PumpingKindOf.GreenHead, 125.0f, 140.0f, 0.8f, "GreenHead1");
			RegisterPump(PumpingKindOf.YellowHead, 140.0f, 160.0f, 0.8f, "YellowHead1");
						
			
			RegisterPump(PumpingKindOf.PurpleJumpMon,165.0f,210.0f,10.0f,"PurpleJumpMon");
			RegisterPump(PumpingKindOf.RedHead, 165.0f, 210.0f, 15.0f, "RedHead3");
			RegisterPump(PumpingKindOf.RedOctopus, 165.0f, 210.0f, 4.0f, "RedOctopus3");
			RegisterPump(PumpingKindOf.RedOctopus, 165.0f, 210.0f, 10.0f, "FlySlime3");
			
			RegisterPump(PumpingKindOf.GreenWorm, 215.0f,250.0f,3.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.SkinCannon, 215.0f,250.0f,8.0f,"SkinCannon2");
			RegisterPump(PumpingKindOf.YellowHead, 215.0f,250.0f,2.0f,"YellowHead2");
			RegisterPump(PumpingKindOf.RobotBigLeg, 215.0f,250.0f,3.0f,"RobotBigLeg3");
			
			RegisterPump(PumpingKindOf.BlackCircle, 5.0f, 250.0f, 20.0f, "BlackCircle_Continue1");
			
			yield return new WaitForSeconds(250.0f);
		}
		else{
			RegisterPump(PumpingKindOf.SnowMungchi, 5.0f, 40.0f, 1.0f, "SnowMunchi1");
			RegisterPump(PumpingKindOf.GreenHead, 5.0f, 20.0f, 0.8f, "GreenHead1");
			RegisterPump(PumpingKindOf.RobotBigLeg, 17.0f, 25.0f, 1.0f, "RobotBigLeg1");
			RegisterPump(PumpingKindOf.YellowHead, 20.0f, 40.0f, 0.8f, "YellowHead1");
			
			RegisterPump(PumpingKindOf.FlySlime, 45.0f, 80.0f, 3.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.IronPinTank, 45.0f, 80.0f, 9.0f, "IronPinTank1");
			RegisterPump(PumpingKindOf.Baloon,45.0f,80.0f,2.0f,"Baloon");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,80.0f,90.0f,0.6f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.GreenBigFoot,90.0f,100.0f,1.5f,"GreenBigFoot1");

			RegisterPump(PumpingKindOf.BlackBar, 100.0f, 120.0f, 3.0f, "BlackBar1");
			RegisterPump(PumpingKindOf.Topni, 100.0f, 120.0f, 1000.0f,"Topni1");
			
			RegisterPump(PumpingKindOf.SnowMungchi, 125.0f, 160.0f, 1.0f, "SnowMunchi1");
			RegisterPump(PumpingKindOf.GreenHead, 125.0f, 140.0f, 0.8f, "GreenHead1");
			RegisterPump(PumpingKindOf.YellowHead, 140.0f, 160.0f, 0.8f, "YellowHead1");
			RegisterPump(PumpingKindOf.SkinCannon,125.0f,160.0f,15.0f,"SkinCannon1");
						
			
			RegisterPump(PumpingKindOf.PurpleJumpMon,165.0f,210.0f,7.0f,"PurpleJumpMon");
			RegisterPump(PumpingKindOf.RedHead, 165.0f, 210.0f, 13.0f, "RedHead3");
			RegisterPump(PumpingKindOf.RedOctopus, 165.0f, 210.0f, 3.0f, "RedOctopus3");
			RegisterPump(PumpingKindOf.RedOctopus, 165.0f, 210.0f, 8.0f, "FlySlime3");
			
			RegisterPump(PumpingKindOf.GreenWorm, 215.0f,250.0f,2.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.SkinCannon, 215.0f,250.0f,8.0f,"SkinCannon2");
			RegisterPump(PumpingKindOf.YellowHead, 215.0f,250.0f,1.0f,"YellowHead2");
			RegisterPump(PumpingKindOf.RobotBigLeg, 215.0f,250.0f,3.0f,"RobotBigLeg3");
			
			RegisterPump(PumpingKindOf.BlackCircle, 5.0f, 250.0f, 20.0f, "BlackCircle_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot, 50.0f, 250.0f, 30.0f, "GreenBigFoot_Continue1");
			RegisterPump(PumpingKindOf.Baloon,100.0f,250.0f,12.0f,"Baloon_Continue1");
			
			yield return new WaitForSeconds(250.0f);
		}
		
		// As in the forest coroutine, this call is reached only after the full wait. Destroying
		// the machine earlier would skip it.
		Finish();
	}
	
	/// <summary>
	/// Desert runs 200 seconds for rotation 1 and 300 for every other count. In every branch its
	/// four continuous entries start between 10 and 100 and end at the stage length.
	/// </summary>
	IEnumerator StartPumpingDesert(){
		if(share.rotationStageCount == 1){
			RegisterPump(PumpingKindOf.ToothGolem,5.0f,30.0f,8.0f,"ToothGolem1");
			RegisterPump(PumpingKindOf.YellowHead,2.0f,30.0f,1.5f,"YellowHead1");
			
			RegisterPump(PumpingKindOf.IronPinTank,35.0f,60.0f,5.0f,"IronPinTank1");
			RegisterPump(PumpingKindOf.FlySlime,40.0f,60.0f,6.5f,"FlySlime1");
			
			RegisterPump(PumpingKindOf.RockThrower,65.0f,100.0f,13.0f,"RockThrower1");
			RegisterPump(PumpingKindOf.GreenHead, 65.0f, 80.0f, 3.5f, "GreenHead1");
			RegisterPump(PumpingKindOf.GreenOctopus,70.0f,90.0f,10.0f,"GreenOctopus1");
			
			RegisterPump(PumpingKindOf.GreenHead,80.0f,100.0f,1.5f,"GreenHead2");
						
			RegisterPump(PumpingKindOf.ToothGolem,105.0f,140.0f,4.0f,"ToothGolem1");
			RegisterPump(PumpingKindOf.SkinCannon,110.0f,140.0f,15.0f,"SkinCannon1");
			RegisterPump(PumpingKindOf.GreenBigFoot,105.0f,140.0f,8.0f,"GreenBigFoot2");
			
			RegisterPump(PumpingKindOf.IronPinTank,145.0f,170.0f,8.0f,"IronPinTank2");
			RegisterPump(PumpingKindOf.GreenWorm,150.0f,170.0f,4.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.FlySlime,145.0f,170.0f,2.5f,"FlySlime2");
			
			RegisterPump(PumpingKindOf.ToothGolem,175.0f,200.0f,5.0f,"RedOctopus1");
			RegisterPump(PumpingKindOf.RedHead,175.0f,200.0f,20.0f,"RedHead1`");
			
			RegisterPump(PumpingKindOf.FlyZombie,33.0f,200.0f,20.0f,"FlyZombie_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot,100.0f,200.0f,30.0f,"GreenBigFoot_Continue1");
			RegisterPump(PumpingKindOf.IronPinTank, 80.0f, 200.0f, 25.0f, "IronPinTank_Continue1");
			// With start 20, end 200 and interval 10, this entry spans (200 - 20) / 10 = 18 whole
			// intervals, the most of any continuous entry in this branch.
			RegisterPump(PumpingKindOf.GreenHead, 20.0f, 200.0f, 10.0f, "GreenHead_Continue1");
			yield return new WaitForSeconds(200.0f);
		}
		else if(share.rotationStageCount == 2){
			RegisterPump(PumpingKindOf.ToothGolem,5.0f,40.0f,4.0f,"ToothGolem1");
			RegisterPump(PumpingKindOf.FlyZombie,5.0f,40.0f,5.0f,"FlyZombie1");
			RegisterPump(PumpingKindOf.YellowHead,10.0f,40.0f,3.0f,"YellowHead1");
			RegisterPump(PumpingKindOf.GreenBigFoot,45.0f,55.0f,2.0f,"GreenBigFoot1");
			
			RegisterPump(PumpingKindOf.RockThrower,60.0f,100.0f,7.0f,"RockThrower1");
			RegisterPump(PumpingKindOf.GreenHead,60.0f,75.0f,0.5f,"GreenHead1");
			RegisterPump(PumpingKindOf.GreenWorm,75.0f,100.0f,5.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.ToothGolem,60.0f,100.0f,8.0f,"ToothGolem2");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,105.0f,115.0f,1.0f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime,105.0f,150.0f,8.0f,"FlySlime1");
			RegisterPump(PumpingKindOf.YellowHead,115.0f,150.0f,3.0f,"YellowHead2");
			RegisterPump(PumpingKindOf.BlackCircle,120.0f,150.0f,15.0f,"BlackCircle1");
			
			RegisterPump(PumpingKindOf.RedHead,155.0f,220.0f,8.0f,"RedHead2");
			RegisterPump(PumpingKindOf.Topni,180.0f,185.0f,1000.0f,"Topni1");
			
			RegisterPump(PumpingKindOf.ToothGolem,225.0f,270.0f,4.0f,"ToothGolem3");
			RegisterPump(PumpingKindOf.FlyZombie,225.0f,270.0f,5.0f,"FlyZombie3");
			RegisterPump(PumpingKindOf.YellowHead,225.0f,270.0f,3.0f,"YellowHead3");
			RegisterPump(PumpingKindOf.RedOctopus,225.0f,270.0f,8.0f,"RedOctopus2");
			
			RegisterPump(PumpingKindOf.RockThrower,270.0f,300.0f,5.0f,"RockThrower3");
			// GreenBigFoot1 is already registered in this branch at 45–55. This second window,
			// 270–295, shares the ID, so only the first is reachable by RemovePumpWithID.
			RegisterPump(PumpingKindOf.GreenBigFoot,270.0f,295.0f,2.0f,"GreenBigFoot1");
			
			RegisterPump(PumpingKindOf.RockThrower,10.0f,300.0f,30.0f,"RockThrower_Continue1");
			RegisterPump(PumpingKindOf.FlyZombie,30.0f,300.0f,27.0f,"FlyZombie_Continue1");
			RegisterPump(PumpingKindOf.IronPinTank,65.0f,300.0f,30.0f,"IronPinTank_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot,100.0f,300.0f,42.0f,"GreenBigFoot_Continue1");
			
			yield return new WaitForSeconds(300.0f);
		}
		else if(share.rotationStageCount == 3){
			RegisterPump(PumpingKindOf.ToothGolem,5.0f,40.0f,3.0f,"ToothGolem1");
			RegisterPump(PumpingKindOf.FlyZombie,5.0f,40.0f,4.0f,"FlyZombie1");
			RegisterPump(PumpingKindOf.YellowHead,10.0f,40.0f,2.0f,"YellowHead1");
			RegisterPump(PumpingKindOf.RobotBigLeg,10.0f,40.0f,3.0f,"RobotBigLeg1");
			RegisterPump(PumpingKindOf.GreenBigFoot,45.0f,55.0f,2.0f,"GreenBigFoot1");
			RegisterPump(PumpingKindOf.SkinCannon,45.0f,55.0f,6.0f,"SkinCannon1");
			
			RegisterPump(PumpingKindOf.RockThrower,60.0f,100.0f,7.0f,"RockThrower1");
			RegisterPump(PumpingKindOf.GreenHead,60.0f,75.0f,0.5f,"GreenHead1");
			RegisterPump(PumpingKindOf.GreenWorm,75.0f,100.0f,5.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.ToothGolem,60.0f,100.0f,8.0f,"ToothGolem2");
			RegisterPump(PumpingKindOf.FlyZombie,60.0f,100.0f,7.0f,"FlyZombie2");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,105.0f,115.0f,1.0f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime,105.0f,150.0f,6.0f,"FlySlime1");
			RegisterPump(PumpingKindOf.YellowHead,115.0f,150.0f,2.0f,"YellowHead2");
			RegisterPump(PumpingKindOf.BlackCircle,120.0f,150.0f,10.0f,"BlackCircle1");
			RegisterPump(PumpingKindOf.GreenBigFoot,140.0f,150.0f,3.0f,"GreenBigFoot1");
			
			RegisterPump(PumpingKindOf.RedHead,155.0f,220.0f,6.0f,"RedHead2");
			RegisterPump(PumpingKindOf.Topni,180.0f,185.0f,1000.0f,"Topni1");
			
			RegisterPump(PumpingKindOf.ToothGolem,225.0f,270.0f,3.0f,"ToothGolem3");
			RegisterPump(PumpingKindOf.FlyZombie,225.0f,270.0f,4.0f,"FlyZombie3");
			RegisterPump(PumpingKindOf.YellowHead,225.0f,270.0f,2.0f,"YellowHead3");
			RegisterPump(PumpingKindOf.RedOctopus,225.0f,270.0f,6.0f,"RedOctopus2");
			
			RegisterPump(PumpingKindOf.RockThrower,270.0f,300.0f,4.0f,"RockThrower3");
			RegisterPump(PumpingKindOf.GreenBigFoot,270.0f,295.0f,3.0f,"GreenBigFoot1");
			RegisterPump(PumpingKindOf.RobotBigLeg,270.0f,295.0f,1.8f,"RobotBigLeg3");
			
			RegisterPump(PumpingKindOf.RockThrower,10.0f,300.0f,25.0f,"RockThrower_Continue1");
			RegisterPump(PumpingKindOf.FlyZombie,30.0f,300.0f,20.0f,"FlyZombie_Continue1");
			RegisterPump(PumpingKindOf.IronPinTank,65.0f,300.0f,25.0f,"IronPinTank_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot,100.0f,300.0f,30.0f,"GreenBigFoot_Continue1");
			
			yield return new WaitForSeconds(300.0f);
		}
		else{
			RegisterPump(PumpingKindOf.ToothGolem,5.0f,40.0f,3.0f,"ToothGolem1");
			RegisterPump(PumpingKindOf.FlyZombie,5.0f,40.0f,4.0f,"FlyZombie1");
			RegisterPump(PumpingKindOf.YellowHead,10.0f,40.0f,2.0f,"YellowHead1");
			RegisterPump(PumpingKindOf.RobotBigLeg,10.0f,40.0f,3.0f,"RobotBigLeg1");
			RegisterPump(PumpingKindOf.GreenBigFoot,45.0f,55.0f,2.0f,"GreenBigFoot1");
			RegisterPump(PumpingKindOf.SkinCannon,45.0f,55.0f,6.0f,"SkinCannon1");
			
			RegisterPump(PumpingKindOf.RockThrower,60.0f,100.0f,7.0f,"RockThrower1");
			RegisterPump(PumpingKindOf.GreenHead,60.0f,75.0f,0.5f,"GreenHead1");
			RegisterPump(PumpingKindOf.GreenWorm,75.0f,100.0f,5.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.ToothGolem,60.0f,100.0f,8.0f,"ToothGolem2");
			RegisterPump(PumpingKindOf.FlyZombie,60.0f,100.0f,7.0f,"FlyZombie2");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,105.0f,115.0f,1.0f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime,105.0f,150.0f,6.0f,"FlySlime1");
			RegisterPump(PumpingKindOf.YellowHead,115.0f,150.0f,2.0f,"YellowHead2");
			RegisterPump(PumpingKindOf.BlackCircle,120.0f,150.0f,10.0f,"BlackCircle1");
			RegisterPump(PumpingKindOf.GreenBigFoot,140.0f,150.0f,3.0f,"GreenBigFoot1");
			
			RegisterPump(PumpingKindOf.RedHead,155.0f,220.0f,6.0f,"RedHead2");
			RegisterPump(PumpingKindOf.Topni,180.0f,185.0f,1000.0f,"Topni1");
			
			RegisterPump(PumpingKindOf.ToothGolem,225.0f,270.0f,3.0f,"ToothGolem3");
			RegisterPump(PumpingKindOf.FlyZombie,225.0f,270.0f,4.0f,"FlyZombie3");
			RegisterPump(PumpingKindOf.YellowHead,225.0f,270.0f,2.0f,"YellowHead3");
			RegisterPump(PumpingKindOf.RedOctopus,225.0f,270.0f,6.0f,"RedOctopus2");
			
			RegisterPump(PumpingKindOf.RockThrower,270.0f,300.0f,4.0f,"RockThrower3");
			RegisterPump(PumpingKindOf.GreenBigFoot,270.0f,295.0f,3.0f,"GreenBigFoot1");
			RegisterPump(PumpingKindOf.RobotBigLeg,270.0f,295.0f,1.8f,"RobotBigLeg3");
			
			RegisterPump(PumpingKindOf.RockThrower,10.0f,300.0f,15.0f,"RockThrower_Continue1");
			RegisterPump(PumpingKindOf.FlyZombie,30.0f,300.0f,16.0f,"FlyZombie_Continue1");
			RegisterPump(PumpingKindOf.IronPinTank,65.0f,300.0f,20.0f,"IronPinTank_Continue1");
			RegisterPump(PumpingKindOf.GreenBigFoot,100.0f,300.0f,22.0f,"GreenBigFoot_Continue1");
			
			yield return new WaitForSeconds(300.0f);
		}
		
		Finish();
	}
	
	/// <summary>
	/// Machine stages wait 200 seconds for rotations 1 and 2 and 250 for rotation 3 and the else
	/// list. Entries are registered before the wait, exactly as in the other coroutines.
	/// </summary>
	IEnumerator StartPumpingMachine(){
		if(share.rotationStageCount == 1){
			RegisterPump(PumpingKindOf.DrillMan, 3.0f, 40.0f, 8.00f, "DrillMan");
			RegisterPump(PumpingKindOf.RobotChild,0.0f,40.0f,2.0f,"RobotChild");
			
			RegisterPump(PumpingKindOf.IronPinPanel,45.0f,70.0f,10.0f,"IronPinPanel1");
			RegisterPump(PumpingKindOf.FlySlime,45.0f,70.0f,5.0f,"FlySlime1");
			
			RegisterPump(PumpingKindOf.GreenHead,70.0f,95.0f,0.6f,"GreenHead1");
			
			RegisterPump(PumpingKindOf.RedHead,100.0f,130.0f,10.0f,"RedHead1");
			RegisterPump(PumpingKindOf.FlySlime,100.0f,130.0f,7.0f,"FlySlime2");
			
			RegisterPump(PumpingKindOf.RedHead,135.0f,165.0f,5.0f,"CrazyDog1");
			RegisterPump(PumpingKindOf.DrillMan,135.0f,165.0f,4.0f,"DrillMan2");
			
			RegisterPump(PumpingKindOf.RedOctopus,170.0f,200.0f,1.5f,"RedOctopus1");
			RegisterPump(PumpingKindOf.IronPinPanel,170.0f,200.0f,10.0f,"IronPinPanel2");
			
			// With start 60, end 200 and interval 27, the span holds (200 - 60) / 27 ≈ 5.19, that
			// is 5 whole intervals.
			RegisterPump(PumpingKindOf.CrazyDog,60.0f,200.0f,27.0f,"CrazyDog_Continue1");
			RegisterPump(PumpingKindOf.RobotBigLeg,20.0f,200.0f,30.0f,"RobotBigLeg_Continue1");
			RegisterPump(PumpingKindOf.SkinCannon,100.0f,200.0f,40.0f,"SkinCannon_Continue1");
			
			yield return new WaitForSeconds(200.0f);
		}
		else if(share.rotationStageCount == 2){
			RegisterPump(PumpingKindOf.DrillMan, 3.0f, 40.0f, 4.00f, "DrillMan");
			RegisterPump(PumpingKindOf.RobotChild,3.0f,40.0f,2.0f,"RobotChild");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 45.0f, 55.0f, 0.8f, "RobotBigLeg1");
			RegisterPump(PumpingKindOf.GreenHead, 50.0f, 80.0f, 1.0f, "GreenHead1");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,70.0f,80.0f,0.8f,"RobotBigLeg2");
			RegisterPump(PumpingKindOf.BlackBar,80.0f,120.0f,10.0f,"BlackBar1");
			RegisterPump(PumpingKindOf.FlyZombie,80.0f,120.0f,3.0f,"FlyZombie1");
			RegisterPump(PumpingKindOf.GreenWorm, 125.0f, 150.0f, 1.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.GreenHead, 125.0f, 150.0f, 1.5f, "GreenHead2");
			
			RegisterPump(PumpingKindOf.RobotChild,155.0f,200.0f,0.6f,"RobotChild2");
			RegisterPump(PumpingKindOf.SkinCannon,160.0f,200.0f,5.0f,"SkinCannon2");
			RegisterPump(PumpingKindOf.GreenBigFoot,160.0f,195.0f,10.0f,"GreenBigFoot");
			
			RegisterPump(PumpingKindOf.RedHead,80.0f,200.0f,20.0f,"RedHead_Continue1");
			RegisterPump(PumpingKindOf.Topni,120.0f,200.0f,30.0f,"Topni_Continue1");
			
			// Starts at 15, earlier than every other entry in this branch except the two opening
			// entries at 3.
			RegisterPump(PumpingKindOf.CrazyDog,15.0f,200.0f,30.0f,"CrazyDog_Continue1");
			RegisterPump(PumpingKindOf.DrillMan,130.0f,200.0f,15.0f,"DrillMan_Continue1");
			
			yield return new WaitForSeconds(200.0f);
		}
		else if(share.rotationStageCount == 3){
			// RobotBigLeg1, RobotBigLeg2 and RobotChild each appear twice in this branch under the
			// same ID. In each pair, RemovePumpWithID removes only the earlier registration.
			RegisterPump(PumpingKindOf.DrillMan, 3.0f, 40.0f, 3.00f, "DrillMan");
			RegisterPump(PumpingKindOf.RobotChild,3.0f,40.0f,1.0f,"RobotChild");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 10.0f, 30.0f, 2.0f, "RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 45.0f, 55.0f, 0.8f, "RobotBigLeg1");
			RegisterPump(PumpingKindOf.GreenHead, 50.0f, 80.0f, 1.0f, "GreenHead1");
			
			RegisterPump(PumpingKindOf.RedHead,50.0f,80.0f,10.0f,"RedHead1");
			RegisterPump(PumpingKindOf.RobotBigLeg,70.0f,80.0f,0.8f,"RobotBigLeg2");
			RegisterPump(PumpingKindOf.BlackBar,80.0f,120.0f,10.0f,"BlackBar1");
			RegisterPump(PumpingKindOf.FlyZombie,80.0f,120.0f,3.0f,"FlyZombie1");
			RegisterPump(PumpingKindOf.DrillMan,80.0f,120.0f,2.0f,"DrillMan2");
			RegisterPump(PumpingKindOf.GreenWorm, 125.0f, 150.0f, 1.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.GreenHead, 125.0f, 150.0f, 1.5f, "GreenHead2");
			RegisterPump(PumpingKindOf.RobotBigLeg,125.0f,150.0f,5.0f,"RobotBigLeg2");
			
			RegisterPump(PumpingKindOf.RobotChild,155.0f,200.0f,0.6f,"RobotChild2");
			RegisterPump(PumpingKindOf.SkinCannon,160.0f,200.0f,5.0f,"SkinCannon2");
			RegisterPump(PumpingKindOf.GreenBigFoot,160.0f,195.0f,10.0f,"GreenBigFoot");
			
			RegisterPump(PumpingKindOf.CrazyDog,200.0f,250.0f,5.0f,"CrazyDog1");
			RegisterPump(PumpingKindOf.RobotChild,200.0f,250.0f,1.0f,"RobotChild");
			RegisterPump(PumpingKindOf.RockThrower,210.0f,230.0f,7.0f,"RockThrower2");
			
			RegisterPump(PumpingKindOf.RedHead,80.0f,250.0f,20.0f,"RedHead_Continue1");
			RegisterPump(PumpingKindOf.Topni,120.0f,250.0f,30.0f,"Topni_Continue1");
			
			RegisterPump(PumpingKindOf.CrazyDog,15.0f,250.0f,30.0f,"CrazyDog_Continue1");
			RegisterPump(PumpingKindOf.DrillMan,130.0f,250.0f,15.0f,"DrillMan_Continue1");
			RegisterPump(PumpingKindOf.IronPinPanel,100.0f,250.0f,50.0f,"IronPinPanel_Continue1");
			
			yield return new WaitForSeconds(250.0f);
		}
		else{
			RegisterPump(PumpingKindOf.DrillMan, 3.0f, 40.0f, 2.00f, "DrillMan");
			RegisterPump(PumpingKindOf.RobotChild,3.0f,40.0f,1.0f,"RobotChild");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 10.0f, 30.0f, 1.5f, "RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.RobotBigLeg, 45.0f, 55.0f, 0.8f, "RobotBigLeg1");
			RegisterPump(PumpingKindOf.GreenHead, 50.0f, 80.0f, 0.7f, "GreenHead1");
			
			RegisterPump(PumpingKindOf.RedHead,50.0f,80.0f,7.0f,"RedHead1");
			RegisterPump(PumpingKindOf.RobotBigLeg,70.0f,80.0f,0.8f,"RobotBigLeg2");
			RegisterPump(PumpingKindOf.BlackBar,80.0f,120.0f,5.0f,"BlackBar1");
			RegisterPump(PumpingKindOf.FlyZombie,80.0f,120.0f,3.0f,"FlyZombie1");
			RegisterPump(PumpingKindOf.DrillMan,80.0f,120.0f,1.0f,"DrillMan2");
			RegisterPump(PumpingKindOf.GreenWorm, 125.0f, 150.0f, 1.0f,"GreenWorm1");
			RegisterPump(PumpingKindOf.GreenHead, 125.0f, 150.0f, 1.5f, "GreenHead2");
			RegisterPump(PumpingKindOf.RobotBigLeg,125.0f,150.0f,5.0f,"RobotBigLeg2");
			RegisterPump(PumpingKindOf.PurpleJumpMon,125.0f,150.0f,10.0f,"PurpleJumpMon1");
			
			RegisterPump(PumpingKindOf.RobotChild,155.0f,200.0f,0.6f,"RobotChild2");
			RegisterPump(PumpingKindOf.SkinCannon,160.0f,200.0f,5.0f,"SkinCannon2");
			RegisterPump(PumpingKindOf.GreenBigFoot,160.0f,195.0f,10.0f,"GreenBigFoot");
			RegisterPump(PumpingKindOf.GreenHead,160.0f,195.0f,5.0f,"GreenHead3");
			
			RegisterPump(PumpingKindOf.CrazyDog,200.0f,250.0f,5.0f,"CrazyDog1");
			RegisterPump(PumpingKindOf.RobotChild,200.0f,250.0f,0.6f,"RobotChild");
			RegisterPump(PumpingKindOf.RockThrower,210.0f,230.0f,5.0f,"RockThrower2");
			
			RegisterPump(PumpingKindOf.RedHead,80.0f,250.0f,20.0f,"RedHead_Continue1");
			RegisterPump(PumpingKindOf.Topni,120.0f,250.0f,30.0f,"Topni_Continue1");
			
			RegisterPump(PumpingKindOf.CrazyDog,15.0f,250.0f,15.0f,"CrazyDog_Continue1");
			RegisterPump(PumpingKindOf.DrillMan,130.0f,250.0f,15.0f,"DrillMan_Continue1");
			RegisterPump(PumpingKindOf.IronPinPanel,100.0f,250.0f,50.0f,"IronPinPanel_Continue1");
			
			yield return new WaitForSeconds(250.0f);
		}
		
		// Reached after the 200- or 250-second wait of whichever branch ran.
		Finish();
	}
	
	/// <summary>
	/// Mystery stages wait 200 seconds for rotations 1 and 2 and 250 for rotation 3 and the else
	/// list, then call Finish.
	/// </summary>
	IEnumerator StartPumpingMystery(){
		if(share.rotationStageCount == 1){
			RegisterPump(PumpingKindOf.Baloon,0.0f,40.0f,4.5f,"Baloon1");
			RegisterPump(PumpingKindOf.FlySlime,20.0f,40.0f,5.5f,"FlySlime1");
			
			RegisterPump(PumpingKindOf.SkinCannon,45.0f,70.0f,7.0f,"SkinCannon1");
			
			RegisterPump(PumpingKindOf.BlackCircle,75.0f,100.0f,4.0f,"BlackCircle1");
			RegisterPump(PumpingKindOf.IronPinPanel,75.0f,100.0f,20.0f,"IronPinPanel1");
			
			RegisterPump(PumpingKindOf.Baloon,105.0f,140.0f,2.0f,"Baloon2");
			RegisterPump(PumpingKindOf.GreenBigFoot,105.0f,140.0f,10.0f,"GreenBigFoot1");
			
			RegisterPump(PumpingKindOf.YellowHead,145.0f,170.0f,1.0f,"YellowHead1");
			RegisterPump(PumpingKindOf.GreenWorm,145.0f,170.0f,5.0f,"GreenWorm1");
			
			RegisterPump(PumpingKindOf.IronPinTank,175.0f,200.0f,6.0f,"IronPinTank1");
			RegisterPump(PumpingKindOf.FlySlime,175.0f,200.0f,5.5f,"FlySlime2");
			RegisterPump(PumpingKindOf.BlackCircle,175.0f,200.0f,4.0f,"BlackCircle2");
			
			// The continuous entries in this branch end at 175, while the last block and the wait
			// run to 200. From 175 onward, only the 175–200 block is registered.
			RegisterPump(PumpingKindOf.Baloon,3.0f,175.0f,20.0f,"Baloon_Continue1");
			RegisterPump(PumpingKindOf.BlackBar,100.0f,175.0f,25.0f,"BlackBar_Continue1");
			RegisterPump(PumpingKindOf.BlackCircle, 30.0f, 175.0f, 40.0f, "BlackCircle_Continue1");
			// With start 10, end 175 and interval 47, the span holds (175 - 10) / 47 ≈ 3.51, that
			// is 3 whole intervals.
			RegisterPump(PumpingKindOf.RedHead, 10.0f, 175.0f, 47.0f, "RedHead_Continue1");
			yield return new WaitForSeconds(200.0f);
		}
		else if(share.rotationStageCount == 2){
			RegisterPump(PumpingKindOf.RedHead, 5.0f, 50.0f, 8.0f, "RedHead1");
			RegisterPump(PumpingKindOf.SkinCannon, 3.0f, 50.0f, 7.5f, "SkinCannon1");
			RegisterPump(PumpingKindOf.Baloon,10.0f,50.0f,3.0f,"Baloon1");

			RegisterPump(PumpingKindOf.GreenBigFoot,55.0f,70.0f,3.0f,"GreenBigFoot1");
			// RobotBigLeg1 is registered again at 120–126 under this same ID, so the two windows
			// cannot be told apart by ID.
			RegisterPump(PumpingKindOf.RobotBigLeg,55.0f,70.0f,1.5f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.YellowHead, 70.0f, 90.0f, 1.0f, "YellowHead1");
			
			RegisterPump(PumpingKindOf.BlackBar, 93.0f, 140.0f, 7.0f, "BlackBar1");
			RegisterPump(PumpingKindOf.GreenHead,93.0f,140.0f,1.0f,"GreenHead1");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,120.0f,126.0f,1.0f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime,93.0f,140.0f,10.0f,"FlySlime1");
			
			RegisterPump(PumpingKindOf.IronPinTank,145.0f,190.0f,9.0f,"IronPinTank1");
			RegisterPump(PumpingKindOf.IronPinPanel,150.0f,190.0f,12.0f,"IronPinPanel1");
			RegisterPump(PumpingKindOf.BlackCircle, 160.0f, 200.0f, 8.0f, "BlackCircle1");

			RegisterPump(PumpingKindOf.BlackBar,20.0f,200.0f,30.0f,"Blackbar_Continue1");
			RegisterPump(PumpingKindOf.BlackCircle, 40.0f, 200.0f, 25.0f, "BlackCircle_Continue1");
			// Starts at 0 and ends at 200, matching the wait, so its window covers the whole
			// stage.
			RegisterPump(PumpingKindOf.Baloon,0.0f,200.0f,15.0f,"Baloon_Continue1");
			
			yield return new WaitForSeconds(200.0f);
		}
		else if(share.rotationStageCount == 3){
			RegisterPump(PumpingKindOf.RedHead, 5.0f, 50.0f, 7.0f, "RedHead1");
			RegisterPump(PumpingKindOf.SkinCannon, 3.0f, 50.0f, 6.5f, "SkinCannon1");
			RegisterPump(PumpingKindOf.Baloon,10.0f,50.0f,2.0f,"Baloon1");
			
			RegisterPump(PumpingKindOf.GreenHead,5.0f,30.0f,2.0f,"GreenHead1");
			
			RegisterPump(PumpingKindOf.GreenWorm,30.0f,50.0f,6.0f,"GreenWorm1");
			
			RegisterPump(PumpingKindOf.GreenBigFoot,55.0f,70.0f,2.5f,"GreenBigFoot1");
			RegisterPump(PumpingKindOf.RobotBigLeg,55.0f,70.0f,1.3f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime, 70.0f, 90.0f, 8.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.YellowHead, 70.0f, 90.0f, 1.0f, "YellowHead1");
			
			RegisterPump(PumpingKindOf.BlackBar, 93.0f, 140.0f, 6.0f, "BlackBar1");
			RegisterPump(PumpingKindOf.GreenHead,93.0f,140.0f,1.0f,"GreenHead1");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,120.0f,126.0f,1.0f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime,93.0f,140.0f,10.0f,"FlySlime2");
			
			RegisterPump(PumpingKindOf.IronPinTank,145.0f,190.0f,9.0f,"IronPinTank1");
			RegisterPump(PumpingKindOf.IronPinPanel,150.0f,190.0f,12.0f,"IronPinPanel1");
			RegisterPump(PumpingKindOf.BlackCircle, 160.0f, 200.0f, 8.0f, "BlackCircle1");

			RegisterPump(PumpingKindOf.Baloon,200.0f,250.0f,1.0f,"Baloon3");
			RegisterPump(PumpingKindOf.BlackCircle, 200.0f, 250.0f, 10.0f, "BlackCircle2");
			
			RegisterPump(PumpingKindOf.BlackBar,20.0f,250.0f,30.0f,"Blackbar_Continue1");
			RegisterPump(PumpingKindOf.BlackCircle, 40.0f, 250.0f, 25.0f, "BlackCircle_Continue1");
			RegisterPump(PumpingKindOf.Baloon,0.0f,250.0f,15.0f,"Baloon_Continue1");
			
			yield return new WaitForSeconds(250.0f);
		}
		else{
			RegisterPump(PumpingKindOf.RedHead, 5.0f, 50.0f, 6.0f, "RedHead1");
			RegisterPump(PumpingKindOf.SkinCannon, 3.0f, 50.0f, 5.5f, "SkinCannon1");
			RegisterPump(PumpingKindOf.Baloon,10.0f,50.0f,1.0f,"Baloon1");
			
			RegisterPump(PumpingKindOf.GreenHead,5.0f,30.0f,1.0f,"GreenHead1");
			
			RegisterPump(PumpingKindOf.GreenWorm,30.0f,50.0f,6.0f,"GreenWorm1");
			
			RegisterPump(PumpingKindOf.GreenBigFoot,55.0f,70.0f,2.0f,"GreenBigFoot1");
			RegisterPump(PumpingKindOf.RobotBigLeg,55.0f,70.0f,1.3f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime, 70.0f, 90.0f, 8.0f, "FlySlime1");
			RegisterPump(PumpingKindOf.YellowHead, 70.0f, 90.0f, 1.0f, "YellowHead1");
			RegisterPump(PumpingKindOf.IronPinTank,70.0f,90.0f,10.0f,"IronPinTank1");
			
			RegisterPump(PumpingKindOf.BlackBar, 93.0f, 140.0f, 4.0f, "BlackBar1");
			RegisterPump(PumpingKindOf.GreenHead,93.0f,140.0f,1.0f,"GreenHead1");
			
			RegisterPump(PumpingKindOf.RobotBigLeg,120.0f,126.0f,1.0f,"RobotBigLeg1");
			
			RegisterPump(PumpingKindOf.FlySlime,93.0f,140.0f,10.0f,"FlySlime2");
			
			RegisterPump(PumpingKindOf.IronPinTank,145.0f,190.0f,8.0f,"IronPinTank1");
			RegisterPump(PumpingKindOf.IronPinPanel,150.0f,190.0f,12.0f,"IronPinPanel1");
			RegisterPump(PumpingKindOf.BlackCircle, 160.0f, 200.0f, 4.0f, "BlackCircle1");

			RegisterPump(PumpingKindOf.Baloon,200.0f,250.0f,1.0f,"Baloon3");
			RegisterPump(PumpingKindOf.BlackCircle, 200.0f, 250.0f, 10.0f, "BlackCircle2");
			
			RegisterPump(PumpingKindOf.BlackBar,20.0f,250.0f,20.0f,"Blackbar_Continue1");
			RegisterPump(PumpingKindOf.BlackCircle, 40.0f, 250.0f, 15.0f, "BlackCircle_Continue1");
			RegisterPump(PumpingKindOf.Baloon,0.0f,250.0f,10.0f,"Baloon_Continue1");
			
			yield return new WaitForSeconds(250.0f);
		}
		
		Finish();
	}
	
	/// <summary>
	/// This is the method InvokeRepeating calls by name, and CancelInvoke in Finish is what stops
	/// it. It only forwards to ShopManAppear, which is public and has the same effect when called
	/// directly.
	/// </summary>
	private void SchedulerShopMan(){
		ShopManAppear();
	}
	
	/// <summary>
	/// Each call moves the shop object to the same fixed position, activates it and plays its
	/// default clip through the legacy Animation component. shopManObj must be assigned and must
	/// carry an Animation component, or this throws. Calls keep coming on the 40-second cycle
	/// whether or not the previous appearance has ended, so the position is reset every time.
	/// </summary>
	public void ShopManAppear(){
		shopManObj.transform.position = new Vector3(660.0f,200.0f,-20.0f);
		shopManObj.SetActive(true);
		shopManObj.animation.Play();
	}
	
	/// <summary>
	/// The steps run in order. Pumps are destroyed and the game manager is notified first, then
	/// CancelInvoke stops the shop cycle. Destroying this GameObject last also ends the coroutine
	/// that called this method.
	/// </summary>
	public void Finish(){
		// Destroy takes effect at the end of the frame, and this loop does not change arrayOfPump,
		// so the foreach is not disturbed. Pumps that were removed from the list earlier are
		// skipped here.
		foreach(Pump pump in arrayOfPump){
			Destroy(pump.gameObject);
		}
		// SendMessage uses the default RequireReceiver option, so Unity logs an error if no
		// component on that object has a method with this name.
		gameManagerObj.SendMessage("PumpingDelegateWhenFinishPumping");
		CancelInvoke();
		Destroy(gameObject);
	}
//------------------------------------------------------------------------------------

	public void RegisterPump(PumpingKindOf _kindOf, float _startTime, float _endTime, float _intervalTime, string _ID){
		// Loads and instantiates the Pump prefab from Resources on every call. RegisterScheduler
		// runs in the same frame, before the new instance's Start, so the Pump has its kind,
		// window values and ID before Start runs.
		GameObject pump = Instantiate(Resources.Load("Prefabs/PumpingMachine/Pump")) as GameObject;
		Pump pumpComponent = pump.GetComponent<Pump>();
		pumpComponent.RegisterScheduler(_kindOf, _startTime, _endTime, _intervalTime, _ID);
		
		// Appended after scheduling, so list order matches call order within a branch. The
		// component, not the GameObject, is stored, which is why every removal path destroys
		// pump.gameObject.
		arrayOfPump.Add(pumpComponent);
	}
	
	public void RemovePumpWithID(string ID){
		// Searches linearly from the front. On the first ID match it removes and destroys that
		// Pump and stops, so with a duplicated ID only the earliest registration goes. For
		// example, "FlySlime1" in forest rotation 1 removes the 20–60 entry, not the 110–130 one.
		// The break also keeps the loop from running on after Remove has shifted later indices. An
		// ID with no match changes nothing.
		for(int i=0;i<arrayOfPump.Count;i++){
			Pump pump = (Pump)arrayOfPump[i];
			if(pump.ID == ID){
				arrayOfPump.Remove(pump);
				Destroy(pump.gameObject);
				break;
			}
		}
	}
	
	/// <summary>
	/// The pump is removed from the list before it is destroyed, so a later Finish, which walks
	/// arrayOfPump, does not destroy it again. ArrayList.Remove does nothing if the pump is not in
	/// the list, but the Destroy call still runs.
	/// </summary>
	public void Delegate_PumpWhenFinish(Pump _pump){	
		arrayOfPump.Remove(_pump);
		Destroy(_pump.gameObject);
	}
};
