/*
 * Rotates the mark base to a given angle in degrees and shows or hides the child mark.
 */
using UnityEngine;

public class StopMarkController:MonoBehaviour{
	private Transform itsTransform;
	private GameObject itsMark;

	private Vector3 itsEuler=Vector3.zero;

	private void Awake(){
		itsTransform=this.transform;
		itsMark=itsTransform.Find("StopMark").gameObject;
	}
	public void ShowMark(int thePosition){
		// Negated like the rotor's z, so a value from StartTest points at the same spot.
		itsEuler.z=-1*thePosition;
		itsTransform.localEulerAngles=itsEuler;
		itsMark.SetActive(true);
	}
	public void HideMark(){
		itsMark.SetActive(false);
	}
}
