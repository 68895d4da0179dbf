/*
 * Holds one segment's selection weight as a curve over run progress.
 */
using UnityEngine;

[System.Serializable]
public class Build {
	public AnimationCurve ProbScenario;
}
