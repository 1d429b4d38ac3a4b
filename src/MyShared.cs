/// <summary>
/// The shared game state: one instance for the whole game, from shared().
/// </summary>
public class MyShared {
	private static MyShared instance;
	public GlobalHeader.StageKindOf stageKindOf;
	public int rotationStageCount;

	public static MyShared shared(){
		if(instance == null){
			instance = new MyShared();
		}
		return instance;
	}
};
