/*
 * Shows up to eight high-score entries from a HighScoreTable on child number displays named
 * Record1 to Record8, all using the shared digit sprites. Setup must be called with the table
 * before ShowRecord. ShowRecord fills the entries in order until the first score that is not
 * positive. When asked, it also blinks the entry at the table's update index.
 */
using UnityEngine;

public class RecordDisplayController:MonoBehaviour{
	/// <summary>
	/// The eight slots match the fixed loop bound in ShowRecord.
	/// </summary>
	private NumberDisplay[] itsRecordDisplay=new NumberDisplay[8];
	private HighScoreTable itsHighScore;

	//AWAKE
	private void Awake(){
		Transform theChildTransform=this.transform;
		var theDigitSprites=GameSpriteProvider.GetDigit();

		itsRecordDisplay[0]=theChildTransform.Find("Record1").GetComponent<NumberDisplay>();
		itsRecordDisplay[0].SetDigitSprites(theDigitSprites);

		itsRecordDisplay[1]=theChildTransform.Find("Record2").GetComponent<NumberDisplay>();
		itsRecordDisplay[1].SetDigitSprites(theDigitSprites);

		itsRecordDisplay[2]=theChildTransform.Find("Record3").GetComponent<NumberDisplay>();
		itsRecordDisplay[2].SetDigitSprites(theDigitSprites);

		itsRecordDisplay[3]=theChildTransform.Find("Record4").GetComponent<NumberDisplay>();
		itsRecordDisplay[3].SetDigitSprites(theDigitSprites);

		itsRecordDisplay[4]=theChildTransform.Find("Record5").GetComponent<NumberDisplay>();
		itsRecordDisplay[4].SetDigitSprites(theDigitSprites);

		itsRecordDisplay[5]=theChildTransform.Find("Record6").GetComponent<NumberDisplay>();
		itsRecordDisplay[5].SetDigitSprites(theDigitSprites);

		itsRecordDisplay[6]=theChildTransform.Find("Record7").GetComponent<NumberDisplay>();
		itsRecordDisplay[6].SetDigitSprites(theDigitSprites);

		itsRecordDisplay[7]=theChildTransform.Find("Record8").GetComponent<NumberDisplay>();
		itsRecordDisplay[7].SetDigitSprites(theDigitSprites);
	}

	//show elapse record
	public void ShowRecord(bool theUpdateFlag){
		//set record
		int theScore;
		// The loop stops at the first score of 0 or less, so later displays keep whatever they
		// showed before.
		for(int i=0;i<8;i++){
			theScore=itsHighScore[i];
			if(theScore>0){
				itsRecordDisplay[i].SetValue(theScore);
			}else{
				break;
			}
		}

		if(theUpdateFlag){
			// Only the index from the tuple is used; it must be 0..7 or the array access throws.
			var (theUpdateIndex,_)=itsHighScore.GetUpdate();
			itsRecordDisplay[theUpdateIndex].Blink(4);
		}
	}

	//setup
	public void Setup(HighScoreTable theHighScore){
		// Only a reference is stored, so ShowRecord reads the table's state at call time.
		itsHighScore=theHighScore;
	}
}
