using UnityEngine;

public class MouseClickDispatcher:MonoBehaviour{
	//the cursor is hidden until the opening shows it
	private void Awake(){
		SetActive(false);
	}
	public void SetActive(bool theValue){
		Cursor.visible=theValue;
	}
}
