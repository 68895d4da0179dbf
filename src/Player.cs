using UnityEngine;

public class Player : MonoBehaviour {
    /// <summary>
    /// Six flags; only the first two start enabled.
    /// </summary>
    public bool[] AbilitaPlayer = {true,true,false,false,false,false};
        
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    }
