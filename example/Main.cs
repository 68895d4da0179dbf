// The start: does the engine's part. It makes the objects, sends Start, then plays frames.
using UnityEngine;

public static class Avvio {
	// Two segment prefabs: segment 0 is favoured at the start of the run, segment 1 at its end.
	public static GameManager CreaGioco() {
		GameManager gm = new GameObject().AddComponent<GameManager>();
		gm.GOScene = new GameObject[2];
		gm.SBuild = new Build[2];
		for (int i = 0; i < 2; i++) {
			gm.GOScene[i] = new GameObject();
			Scene scena = gm.GOScene[i].AddComponent<Scene>();
			scena.idScena = i;
			gm.GOScene[i].AddComponent<SceneRef>().Scena = scena;
			gm.SBuild[i] = new Build { ProbScenario = AnimationCurve.Linear(0, 1 - i, 1, i) };
		}
		gm.SUnit = new[] {
			new Unit { DifLoc = 2, JumpDifLoc = 2, ShotDifLoc = 2 },
			new Unit { DifLoc = 3, JumpDifLoc = 5, ShotDifLoc = 7 }
		};
		return gm;
	}

	static void Main() {
		GameManager gm = CreaGioco();
		gm.gameObject.SendMessage("Start");
		for (int frame = 0; frame < 10; frame++) {
			gm.gameObject.SendMessage("Update");
			System.Console.WriteLine("frame " + frame + ": " + gm.CurrentGameState + ", scena " + gm.ScenaC.idScena);
			// What reaching the segment's end does: 1000 units run, a unit recorded, the next segment asked for.
			gm.UnitaPercorseScenaCorrente = 1000;
			gm.gameObject.SendMessage("OrdinaUPrecedenti", new UnitRecord { idUnita = frame % 2 });
			gm.CurrentGameState = GameStates.LoadG;
		}
		System.Console.WriteLine("DifULoc " + gm.DifULoc() + ", JumpDifULoc " + gm.JumpDifULoc() + ", ShotDifULoc " + gm.ShotDifULoc());
	}
}
