/// <summary>
/// Types that the game's scripts share.
/// </summary>
public class GlobalHeader {
	public enum StageKindOf {
		Forest,
		Snow,
		Desert,
		Machine,
		Mystery,
	};
};
