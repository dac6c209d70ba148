/*
 * Keeps one game's running score and a high-score table saved as a 10-byte buffer through a
 * UserDataManager on the same object. Start loads the table and sets up the record display,
 * GameStart resets the total, each SetScore call adds points, and GameEnd shows the record and
 * saves only when TestScore accepts the total.
 */
using UnityEngine;

public class ScoreManager:MonoBehaviour{
	#region SetupData
	[SerializeField] private ScoreDisplayController itsScoreDisplay;
	[SerializeField] private RecordDisplayController itsRecordDisplay;
	#endregion

	#region HighScore
	private HighScoreTable itsHighScore=new HighScoreTable(8);
	private UserDataManager itsUserData;

	//start game
	private int itsTotalScore;

	//awake
	private void Awake(){
		// This runs in Awake so that the reference already exists when Start reads the saved data.
		itsUserData=GetComponent<UserDataManager>();
	}

	//start
	private void Start(){
		//read high score
		byte[] theBuffer=itsUserData.ReadBytes();
		if(theBuffer!=null){
			// Any buffer that is null or not exactly 10 bytes long clears the table instead of
			// loading it.
			if(theBuffer.Length==10){
				itsHighScore.LoadByteArrey(theBuffer,10);
			}else{
				itsHighScore.ClearTable();
			}
		}else{
			itsHighScore.ClearTable();
		}

		itsRecordDisplay.Setup(itsHighScore);
		itsRecordDisplay.ShowRecord(false);
	}

	//start game
	public void GameStart(){
		itsTotalScore=0;
		itsScoreDisplay.ClearData();
	}

	//try
	public void SetScore(int theIndex,int theTestAngle){
		// Worked example: an angle of 370 gives an amount of 190, a turn of 0, an error of
		// |190-180| = 10 and goodness 100-30 = 70. An angle of 360 gives an error of 0, a full 100
		// points and the hit sound.
		int theAmount=Mathf.Max(theTestAngle-180,0); //180°離れてるとミス。
		int theTurn=theAmount/360;
		int theError=Mathf.Abs(theAmount%360-180); //0 〜 180（＝ミス）
		// Any error of 34 or more, or a turn of 5 or more, brings the score down to 0.
		int theGoodness=Mathf.Max(100-(theError*3)-(theTurn*20),0); //-1以下もいらない。
		itsTotalScore+=theGoodness;

		itsScoreDisplay.SetData(theIndex,theTurn,theError,theGoodness,itsTotalScore);

		if(theError==0){ //見本座標と同じ場合
			AudioClipPlayer.PlayHit();
		}
	}

	//end game
	public void GameEnd(){
		if(itsHighScore.TestScore(itsTotalScore)){ //update high score
			itsRecordDisplay.ShowRecord(true);

			//write highscore
			byte[] theBuffer=itsHighScore.MakeByteArrey(10);
			itsUserData.WriteBytes(theBuffer);
		}
	}
	#endregion
}
