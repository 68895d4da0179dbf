using UnityEngine;

/// <summary>
/// Exposes the Scene component that SceltaS reads from each instantiated scene.
/// </summary>
public class SceneRef : MonoBehaviour{
	public Scene Scena;

}
