using System.Collections;
using UnityEngine;

public class NumberDisplay:MonoBehaviour{
	#region Digits
	private Sprite[] itsDigitSprites;
	private SpriteRenderer[] itsDigits; //the child rows, left to right
	private int itsValue;
	private int itsBlinkCount;

	//callers set up from their own Awake, which may run before this one's: digits are found on first use
	private SpriteRenderer[] GetDigits(){
		if(itsDigits==null){
			Transform theChildTransform=this.transform;
			itsDigits=new SpriteRenderer[theChildTransform.childCount];
			for(int i=0;i<itsDigits.Length;i++){
				itsDigits[i]=theChildTransform.GetChild(i).GetComponent<SpriteRenderer>();
			}
		}
		return itsDigits;
	}
	public void SetDigitSprites(Sprite[] theDigitSprites){
		itsDigitSprites=theDigitSprites;
	}
	#endregion

	#region Value
	//right-aligned, unused leading places hidden
	public void SetValue(int theValue){
		itsValue=theValue;
		var theDigits=GetDigits();
		for(int i=theDigits.Length-1;i>=0;i--){
			theDigits[i].sprite=(theValue>0||i==theDigits.Length-1)?itsDigitSprites[theValue%10]:null;
			theValue/=10;
		}
	}
	public void Clear(){
		foreach(var theDigit in GetDigits()){
			theDigit.sprite=null;
		}
	}
	public void Blink(int theCount){
		itsBlinkCount=theCount;
		StartCoroutine("BlinkSequence");
	}
	private IEnumerator BlinkSequence(){
		for(int i=0;i<itsBlinkCount;i++){
			Clear();
			yield return new WaitForSeconds(0.2f);
			SetValue(itsValue);
			yield return new WaitForSeconds(0.2f);
		}
	}
	#endregion
}
