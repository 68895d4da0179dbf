/*
 * Runs the game's state machine and picks each scene by weighted random draw. While the state is
 * LoadG, Update starts the LoadS coroutine. LoadS switches to LoadingS first, so later frames do
 * not start it again. It then has SceltaS choose and instantiate a scene and sets RunG. A six-slot
 * history of unit records gives combined difficulty factors.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	public Player player;
	public GameStates CurrentGameState;
	private int UnitPercorseTotale;

	public GameObject CurrentSceneObject;
	public GameObject[] GOScene;
	public Scene ScenaC;
	public int UnitaPercorseScenaCorrente;
	public int LunghezzaScenaC;
	public Build[] SBuild;
	public Unit[] SUnit;
	public int UnitSpwnIniziale = 30;
	public int DistanzaSpwnInUnit = 25;
	public int UnitPercorseMaxTeorico = 8000;
	public UnitRecord[] UPrecedenti = new UnitRecord[6];
	private Scene SceltaS()
	{
		float[] coef = new float[SBuild.Length];

		float t;
		// Progress fraction is capped at 1, so 2000 of 8000 units gives 0.25.
		if (UnitPercorseTotale < UnitPercorseMaxTeorico)
			t = (float)UnitPercorseTotale / UnitPercorseMaxTeorico;
		else
			t = 1;

		for (int b = 0; b < coef.Length; b++)
		{
			coef[b] = SBuild[b].ProbScenario.Evaluate(t);
		}


		int Scelta = SceltaR(coef);

		// Destroying the old scene also adds its units to the running total before the new one
		// spawns.
		if (CurrentSceneObject != null)
			DistruggiScenaCorrente();

		CurrentSceneObject = Instantiate(GOScene[Scelta]);
		return CurrentSceneObject.GetComponent<SceneRef>().Scena;
	}
	void Start () {
		Random.seed = (int)System.DateTime.Now.Ticks;
		CurrentGameState = GameStates.LoadG;
	}
	IEnumerator LoadS()
	{
		CurrentGameState = GameStates.LoadingS;

		ScenaC = SceltaS();

        for (int i = 0; i < UnitSpwnIniziale; i++)
        {
        }

        CurrentGameState = GameStates.RunG;
		yield return null;
	} 
	private void DistruggiScenaCorrente()
	{
		UnitPercorseTotale += UnitaPercorseScenaCorrente;
		UnitaPercorseScenaCorrente = 0;
		Destroy(CurrentSceneObject);        
	}
	int SceltaR(float[] coef)
	{
		float TotCoef = 0;
		for (int a = 0; a < coef.Length; a++)
			TotCoef += coef[a];

		// Cumulative pick: with coef {1,3}, a draw of 2.5 stays above 1 but falls below 4, so
		// index 1 is returned.
		float Scelta = Random.Range(0f, TotCoef);

		float Test = 0;
		for(int a = 0; a < coef.Length; a++)
		{
			Test += coef[a];
			if (Scelta < Test)
				return a;
		}

		// Reached when the draw equals the total, for example when all weights are zero.
		return 0; 
	}   
	void Update () {
		switch (CurrentGameState)
		{
		case GameStates.LoadG:
			StartCoroutine("LoadS");
			break;
		case GameStates.LoadingS:
			break;
		case GameStates.RunG:
			break;
		case GameStates.PauseG:
			break;
		case GameStates.GameOver:
			break;
		}
	}
	void OrdinaUPrecedenti(UnitRecord lastU)
	{
		// Shifts the history one slot toward the end, dropping the oldest record, so index 0 is
		// always the newest.
		UPrecedenti[5] = UPrecedenti[4];

		for (int i = 4; i > 0; i--)
		{
			UPrecedenti[i] = UPrecedenti[i - 1];
		}

		UPrecedenti[0] = lastU;
	}
	public float DifULoc()
	{
		// Multiplies the factors of the non-null records only, so an empty history yields 1.
		float prodotto = 1;
		for (int i = 0; i < UPrecedenti.Length; i++)
		{
			if (UPrecedenti[i] != null)
				prodotto *= SUnit[UPrecedenti[i].idUnita].DifLoc;
		}
		return prodotto;
	}
	public float JumpDifULoc()
	{
		float prodotto = 1;
		for (int i = 0; i < UPrecedenti.Length; i++)
		{
			if (UPrecedenti[i] != null)
				prodotto *= SUnit[UPrecedenti[i].idUnita].JumpDifLoc;
		}
		return prodotto;
	}
	public float ShotDifULoc()
	{
		float prodotto = 1;
		for (int i = 0; i < UPrecedenti.Length; i++)
		{
			if (UPrecedenti[i] != null)
				prodotto *= SUnit[UPrecedenti[i].idUnita].ShotDifLoc;
		}
		return prodotto;
	}
}
