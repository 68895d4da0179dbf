/*
 * Base scene component with an id and a type tag, plus empty virtual hooks.
 */
using UnityEngine;

public class Scene : MonoBehaviour {

	public int idScena;
	public string TipoScenario = "S";


	// Use this for initialization
	protected virtual void Start () {

	}
	public virtual void BloccoSemplice(int LBlocco)
	{
	}
	public virtual void SpwnPortale(){

	}
}
