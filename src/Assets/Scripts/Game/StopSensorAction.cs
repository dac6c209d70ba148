/*
 * Once activated, waits in Update for the next key or mouse press, then deactivates itself and its
 * collider and calls the click delegate one time.
 */
using UnityEngine;

public class StopSensorAction:MonoBehaviour{
	private BoxCollider2D itsCollider;

	private void Awake(){
		itsCollider=GetComponent<BoxCollider2D>();
	}

	private bool itsActiveFlag;

	private void Update(){
		if(itsActiveFlag){
			// anyKeyDown is also true for mouse buttons.
			if(Input.anyKeyDown){
				itsActiveFlag=false;
				itsCollider.enabled=false;
				// The flag is cleared first, so one press fires the delegate only once.
				itsClickSignal();
			}
		}
	}
	public void SetActive(bool theValue){
		itsActiveFlag=theValue;
		itsCollider.enabled=theValue;
	}

	private System.Action itsClickSignal;
	public void SetDelegate(System.Action theClickSignal){
		itsClickSignal=theClickSignal;
	}
}
