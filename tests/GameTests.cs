/*
 * xUnit tests drive the game manager through the stub engine by sending Start and Update by name.
 * They check the first segment load, the choice when every weight is zero, the move to the next
 * segment after a full run, and the local difficulty products over recorded units. Each test
 * builds a fresh game from the example setup.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	static GameManager Avviato() {
		GameManager gm = Avvio.CreaGioco();
		gm.gameObject.SendMessage("Start");
		return gm;
	}

	[Fact]
	public void AvvioCorsa() {
		GameManager gm = Avviato();
		Assert.Equal(GameStates.LoadG, gm.CurrentGameState);
		gm.gameObject.SendMessage("Update");
		Assert.Equal(GameStates.RunG, gm.CurrentGameState);
		Assert.Equal(0, gm.ScenaC.idScena);
		Assert.Same(gm.CurrentSceneObject.GetComponent<Scene>(), gm.ScenaC);
		// The current segment is a copy of the prefab, not the prefab object itself.
		Assert.NotSame(gm.GOScene[0].GetComponent<Scene>(), gm.ScenaC);
	}

	[Fact]
	public void PesiTuttiNulliScelgonoLaPrima() {
		GameManager gm = Avviato();
		foreach (Build b in gm.SBuild)
			b.ProbScenario = AnimationCurve.Linear(0, 0, 1, 0);
		gm.gameObject.SendMessage("Update");
		Assert.Equal(0, gm.ScenaC.idScena);
	}

	[Fact]
	public void ProssimaScenaSegueLaCorsa() {
		GameManager gm = Avviato();
		gm.gameObject.SendMessage("Update");
		GameObject vecchia = gm.CurrentSceneObject;
		gm.UnitaPercorseScenaCorrente = gm.UnitPercorseMaxTeorico;
		gm.CurrentGameState = GameStates.LoadG;
		gm.gameObject.SendMessage("Update");
		// The destroyed old copy compares equal to null through the stub's overloaded equality.
		Assert.True(vecchia == null);
		Assert.Equal(0, gm.UnitaPercorseScenaCorrente);
		gm.CurrentGameState = GameStates.LoadG;
		gm.gameObject.SendMessage("Update");
		Assert.Equal(1, gm.ScenaC.idScena);
	}

	[Fact]
	public void DifficoltaLocaleSugliUltimiSei() {
		GameManager gm = Avvio.CreaGioco();
		Assert.Equal(new[] { 1f, 1f, 1f }, Prodotti(gm));
		for (int i = 0; i < 7; i++) {
			gm.gameObject.SendMessage("OrdinaUPrecedenti", new UnitRecord { idUnita = i == 0 ? 1 : 0 });
			if (i == 0)
				Assert.Equal(new[] { 3f, 5f, 7f }, Prodotti(gm));
		}
		// Only the last six records count: the unit-1 record has dropped out, and six unit-0
		// records give 2^6 = 64 for each factor.
		Assert.Equal(new[] { 64f, 64f, 64f }, Prodotti(gm));
	}

	static float[] Prodotti(GameManager gm) {
		return new[] { gm.DifULoc(), gm.JumpDifULoc(), gm.ShotDifULoc() };
	}
}
