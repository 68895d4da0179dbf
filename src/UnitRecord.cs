/// <summary>
/// Names a recorded unit by its index into the game's unit array.
/// </summary>
[System.Serializable]
public class UnitRecord {
	public int idUnita;
}
