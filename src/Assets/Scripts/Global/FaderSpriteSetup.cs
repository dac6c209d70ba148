/*
 * Assigns the shared plane sprite to this Image once, then removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class FaderSpriteSetup:MonoBehaviour{
	private void Awake(){
		GetComponent<Image>().sprite=GameSpriteProvider.GetPlane();
		Destroy(this);
	}
}
