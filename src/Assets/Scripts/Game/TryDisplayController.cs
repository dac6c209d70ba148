/*
 * Shows one try as a row of three numbers (turn, error and score). Awake finds each number's
 * NumberDisplay by its child name and gives all three the digit sprites from GameSpriteProvider.
 * SetData and ClearData then pass values or blanks to those three in that fixed order.
 */
using UnityEngine;

public class TryDisplayController:MonoBehaviour{
	private NumberDisplay[] itsDisplay=new NumberDisplay[3]; //turn,error,score

	//Awake
	private void Awake(){
		Transform theChildTransform=this.transform;
		var theDigitSprites=GameSpriteProvider.GetDigit();

		// Find gives null for a missing child name, so a row built without Turn, Error or Score
		// fails here with a null reference.
		itsDisplay[0]=theChildTransform.Find("Turn").GetComponent<NumberDisplay>();
		itsDisplay[1]=theChildTransform.Find("Error").GetComponent<NumberDisplay>();
		itsDisplay[2]=theChildTransform.Find("Score").GetComponent<NumberDisplay>();
		foreach(var theDisplay in itsDisplay){
			theDisplay.SetDigitSprites(theDigitSprites);
		}
	}

	public void SetData(int theTurn,int theError,int theScore){
		itsDisplay[0].SetValue(theTurn);
		itsDisplay[1].SetValue(theError);
		itsDisplay[2].SetValue(theScore);
	}

	//blank until the next SetData
	public void ClearData(){
		foreach(var theDisplay in itsDisplay){
			theDisplay.Clear();
		}
	}
}
