/*
 * Spins a rotor transform with a phase state machine in Update. StartRoter accelerates it from 0
 * to 360°/s (UP, then TURN) and flips the direction on each start. StopRoter moves it to DOWN; the
 * next frame halts it and reports the degrees turned since StartTest. ReturnRoter turns it at
 * 90°/s to angle 0 by the shorter way and reports 0. Both reports go through the one delegate set
 * by SetDelegate.
 */
using UnityEngine;

public class GameRoterMotor:MonoBehaviour{
	private Transform itsTransform;

	/// <summary>
	/// This is the signed rotation in degrees, kept within -360..360 while spinning.
	/// </summary>
	private float itsAngle;
	private Vector3 itsEuler=Vector3.zero;

	private float itsTurnSpeed;
	/// <summary>
	/// It starts at -1, so the first StartRoter turns clockwise at +1.
	/// </summary>
	private float itsTurnDirection=-1f;

	/// <summary>
	/// This is the unsigned distance turned since StartTest; it grows the same way in either
	/// direction.
	/// </summary>
	private float itsTestAngle;

	/// <summary>
	/// The order matters: Update compares phases with &gt;= UP, so the moving phases must stay
	/// after STOP.
	/// </summary>
	private enum enumRoterPhase{
		INIT,STOP,UP,TURN,DOWN,RETURNR,RETURNL
	}
	private enumRoterPhase itsPhase;


	private void Awake(){
		itsTransform=this.transform;
		itsPhase=enumRoterPhase.STOP;
	}
	private void Update(){
		if(itsPhase>=enumRoterPhase.UP){ //start motor (UP-)
			switch(itsPhase){
			case enumRoterPhase.UP:
				// At 720°/s² the rotor reaches 360°/s after 0.5 s.
				itsTurnSpeed+=720*Time.deltaTime; //accel
				if(itsTurnSpeed>=360){ //Start-Turn 360°/sec
					itsTurnSpeed=360;
					itsPhase=enumRoterPhase.TURN;
				}
				break;
			case enumRoterPhase.DOWN:
				AudioClipPlayer.PlayStop();
				// Setting STOP here skips the movement block below, so the rotor halts in this
				// frame.
				itsPhase=enumRoterPhase.STOP;
				// For example, 1.2 s at 360°/s after StartTest reports 432.
				itsStopSignal(Mathf.RoundToInt(itsTestAngle)); //return TestAngle
				break;
			}

			if(itsPhase>=enumRoterPhase.UP){ //turn rotor (UP..)
				float theAmount=itsTurnSpeed*Time.deltaTime;
				itsAngle+=theAmount*itsTurnDirection;

				switch(itsPhase){
				default: //UP,TURN,DOWN
					//TestAngle
					itsTestAngle+=theAmount;

					//Limit -360 .. +360
					if(itsAngle<-360f){
						// Wrapping by one turn keeps the same orientation and keeps the angle
						// bounded.
						itsAngle+=360f;
					}else if(itsAngle>360f){
						itsAngle-=360f;
					}
					break;
				case enumRoterPhase.RETURNR:
					// The angle started in (180,360) and increases; for example, 270 reaches 360
					// after 1 s at 90°/s, and 360 is shown the same as 0.
					if(itsAngle>=360f){ //check return-end
						itsTurnDirection=-1f;
						itsAngle=0f;
						itsPhase=enumRoterPhase.STOP;
						itsStopSignal(0);
					}
					break;
				case enumRoterPhase.RETURNL:
					// The angle started in [-360,-180] and decreases; for example, 60 became -300
					// and reaches -360 after about 0.67 s.
					if(itsAngle<=-360f){ //check return-end
						itsTurnDirection=-1f;
						itsAngle=0f;
						itsPhase=enumRoterPhase.STOP;
						itsStopSignal(0);
					}
					break;
				}
				// The angle is negated because a positive z rotation turns counterclockwise in
				// Unity.
				itsEuler.z=-itsAngle;
				itsTransform.localEulerAngles=itsEuler;
			}
		}
	}
	public int StartTest(){
		itsTestAngle=0f;
		// The target can be negative; StopMarkController negates it the same way, so the mark
		// lines up with the rotor.
		return Mathf.RoundToInt(itsAngle); //target
	}

	public void StartRoter(){
		// Calls are ignored unless the rotor is stopped.
		if(itsPhase==enumRoterPhase.STOP){
			itsTurnDirection*=-1;
			itsTurnSpeed=0f;
			itsPhase=enumRoterPhase.UP;
		}
	}
	public void StopRoter(){
		// Presses during acceleration or a return are ignored.
		if(itsPhase==enumRoterPhase.TURN){
			itsPhase=enumRoterPhase.DOWN;
		}
	}
	public void ReturnRoter(){
		itsTurnSpeed=90f; //90°/sec

		// Adding 720 first keeps % from giving a negative result; for example, -90 gives 630 % 360
		// = 270.
		itsAngle=(itsAngle+720f)%360; //itsAngle>=0 && itsAngle<360

		if(itsAngle>180f){ //時計回りの方が近い
			itsTurnDirection=1f; //時計回り
			itsPhase=enumRoterPhase.RETURNR; //戻り開始（右）
		}else{ //反時計回りの方が近い
			itsTurnDirection=-1f; //反時計回り
			itsAngle-=360; //反時計回り
			itsPhase=enumRoterPhase.RETURNL; //戻り開始（左）
		}
	}

	//set stopsignal delegate
	System.Action<int> itsStopSignal;
	/// <summary>
	/// Both the stop angle and the return-finished 0 go through this delegate.
	/// </summary>
	public void SetDelegate(System.Action<int> theStopSignal){
		itsStopSignal=theStopSignal;
	}
}
