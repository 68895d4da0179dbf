/// <summary>
/// Difficulty factors per unit; the factors of recorded units multiply into the local difficulty.
/// </summary>
[System.Serializable]
public class Unit {
	public float DifLoc;
	public float JumpDifLoc;
	public float ShotDifLoc;
}
