/*
 * Runs one ten-round game. Each round spins the rotor for a random time, fixes a target angle,
 * shows the mark there, and enables the sensor; a press stops the rotor. The rotor's callback then
 * writes the stop angle into itsStopAngle, which the coroutine polls with WaitWhile. After the
 * rounds, the rotor is sent home and reports 0 through the same callback. Then the score manager
 * is told the game ended and the end delegate runs, so SetDelegate must have been called by then.
 */
using System.Collections;
using UnityEngine;

public class GameFieldController:MonoBehaviour{
	#region GlobalSet
	[SerializeField] private ScoreManager itsScoreManager;
	#endregion

	#region Awake
	private GameRoterMotor itsRoter;
	private StopMarkController itsMark;
	private StopSensorAction itsSensor;
	private GameObject itsBackground;
	private void Awake(){
		Transform theChildTransform = this.transform;

		itsRoter=theChildTransform.Find("GameRoter").GetComponent<GameRoterMotor>();
		// The rotor reports every stop and every finished return through this callback.
		itsRoter.SetDelegate(RoterStopped);
		itsMark=theChildTransform.Find("StopMarkBase").GetComponent<StopMarkController>();
		itsSensor=theChildTransform.Find("StopSensor").GetComponent<StopSensorAction>();
		itsSensor.SetDelegate(SensorClicked);
		itsBackground=theChildTransform.Find("Background").gameObject;
	}
	#endregion

	#region GameStart
	public void GameStart(){
		// The coroutine is started by its string name, so renaming GameSequence breaks this call
		// without a compile error.
		StartCoroutine("GameSequence");
	}
	/// <summary>
	/// This field is shared between RoterStopped and the WaitWhile checks; any value of 0 or more
	/// ends a wait.
	/// </summary>
	private int itsStopAngle; //-1=unfixed
	private IEnumerator GameSequence(){
		itsScoreManager.GameStart();
		yield return new WaitForSeconds(0.5f);

		itsBackground.SetActive(true);

		//main game loop
		for(int theIndex=0;theIndex<10;theIndex++){
			// Reset it each round, or the previous round's angle would end the wait below at once.
			itsStopAngle=-1;

			//spin main disk
			itsRoter.StartRoter();
			// The rotor needs 0.5 s to reach full speed (720°/s² up to 360°/s), so it is already
			// in TURN before StartTest and the stop request.
			yield return new WaitForSeconds(Random.Range(3.5f,5.5f));

			//test start request
			int theTargetPosition=itsRoter.StartTest();
			// StartTest zeroes the rotor's distance counter, so this random pause already counts
			// toward the reported angle.
			yield return new WaitForSeconds(Random.Range(0.25f,0.5f));

			//show test point
			itsMark.ShowMark(theTargetPosition);
			// The sensor turns itself off after the first press, so each round takes one stop
			// request.
			itsSensor.SetActive(true);

			//wait stop request
			yield return new WaitWhile(()=>{return itsStopAngle<0;});

			//show score
			itsScoreManager.SetScore(theIndex,itsStopAngle);
			yield return new WaitForSeconds(0.5f);
			itsMark.HideMark();
		}

		itsBackground.SetActive(false);

		//return main disk
		itsStopAngle=-1;//-1=unfixed
		// The rotor reports 0 when it reaches home, which ends the wait below.
		itsRoter.ReturnRoter();
		yield return new WaitWhile(()=>{return itsStopAngle<0;});//-1=unfixed
		yield return new WaitForSeconds(0.1f);

		//end
		itsScoreManager.GameEnd();
		AudioClipPlayer.PlayEnd();
		yield return new WaitForSeconds(0.1f);
		// This is invoked directly, so a missing delegate would throw here.
		itsGameEndSignal();
	}
	private void SensorClicked(){
		// The stop itself is reported later, through RoterStopped.
		itsRoter.StopRoter();
	}
	private void RoterStopped(int theStopAngle){
		itsStopAngle=theStopAngle;
	}
	#endregion

	#region GameEnd
	private System.Action itsGameEndSignal;
	public void SetDelegate(System.Action theGameEndSignal){
		itsGameEndSignal=theGameEndSignal;
	}
	#endregion
}
