/*
 * Assigns the shared rotor, rim and stop-mark sprites to child renderers once, then removes
 * itself. The sprites must already be built in GameSpriteProvider's Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSpriteSetup:MonoBehaviour{
	private void Awake(){
		Transform theChildTransform=this.transform;

		//set ROTER sprite
		var theRenderer=theChildTransform.Find("GameRoter").GetComponent<SpriteRenderer>();
		theRenderer.sprite=GameSpriteProvider.GetRoter();

		//set Rim sprite
		theRenderer=theChildTransform.Find("RoterRim").GetComponent<SpriteRenderer>();
		theRenderer.sprite=GameSpriteProvider.GetRim();

		//set Mark Sprite
		theRenderer=theChildTransform.Find("StopMarkBase").Find("StopMark").GetComponent<SpriteRenderer>();
		theRenderer.sprite=GameSpriteProvider.GetMark();

		// This removes only this component, not its GameObject.
		Destroy(this);
	}
}
