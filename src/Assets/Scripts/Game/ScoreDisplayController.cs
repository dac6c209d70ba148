/*
 * Holds the total-score display and ten per-try displays named Try01 to Try10, one for each game
 * round. The total uses the shared digit sprites and starts at 0. SetData updates the total and
 * one round's row together. ClearData sets the total back to 0 and clears every row.
 */
using UnityEngine;

public class ScoreDisplayController:MonoBehaviour{
	/// <summary>
	/// Ten entries, one for each round in the game loop.
	/// </summary>
	private TryDisplayController[] itsTryDisplay=new TryDisplayController[10];
	private NumberDisplay itsTotalScoreDisplay;

	//Awake
	private void Awake(){
		Transform theChildTransform=this.transform;
		itsTotalScoreDisplay=theChildTransform.Find("TotalScore").GetComponent<NumberDisplay>();
		itsTotalScoreDisplay.SetDigitSprites(GameSpriteProvider.GetDigit());
		itsTotalScoreDisplay.SetValue(0);

		itsTryDisplay[0]=theChildTransform.Find("Try01").GetComponent<TryDisplayController>();
		itsTryDisplay[1]=theChildTransform.Find("Try02").GetComponent<TryDisplayController>();
		itsTryDisplay[2]=theChildTransform.Find("Try03").GetComponent<TryDisplayController>();
		itsTryDisplay[3]=theChildTransform.Find("Try04").GetComponent<TryDisplayController>();
		itsTryDisplay[4]=theChildTransform.Find("Try05").GetComponent<TryDisplayController>();
		itsTryDisplay[5]=theChildTransform.Find("Try06").GetComponent<TryDisplayController>();
		itsTryDisplay[6]=theChildTransform.Find("Try07").GetComponent<TryDisplayController>();
		itsTryDisplay[7]=theChildTransform.Find("Try08").GetComponent<TryDisplayController>();
		itsTryDisplay[8]=theChildTransform.Find("Try09").GetComponent<TryDisplayController>();
		itsTryDisplay[9]=theChildTransform.Find("Try10").GetComponent<TryDisplayController>();
	}

	public void SetData(int theIndex,int theTurn,int theError,int theScore,int theTotalScore){
		itsTotalScoreDisplay.SetValue(theTotalScore);
		// theIndex is the round number, 0..9; any other value throws IndexOutOfRangeException.
		itsTryDisplay[theIndex].SetData(theTurn,theError,theScore);
	}

	//Clear (OnOpen)
	public void ClearData(){
		itsTotalScoreDisplay.SetValue(0);
		// Every row is cleared, not just the used ones.
		foreach(var theTry in itsTryDisplay){
			theTry.ClearData();
		}
	}
}
