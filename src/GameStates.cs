/// <summary>
/// States of the game loop; after Start, one Update moves LoadG to RunG.
/// </summary>
public enum GameStates {
	LoadG,
	LoadingS,
	RunG,
	PauseG,
	GameOver
}
