/*
 * Fades the alpha of this object's Image through one instance that static methods reach, and fires
 * a start callback from Start. Awake stores the instance, so FadeIn and FadeOut work only after it
 * has awoken. SetStartDelegate must run before Start, or Start calls a null delegate and throws. A
 * fade steps the alpha by deltaTime each frame, sets the exact end alpha and then calls the done
 * callback.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GlobalFader:MonoBehaviour{
	#region Setup
	private static GlobalFader itsFaderInstance;
	private static System.Action itsStartSignal;
	private Image itsImage;

	private void Awake(){
		itsFaderInstance=this;
		itsImage=GetComponent<Image>();
	}
	private void Start(){
		itsStartSignal();
	}
	public static void SetStartDelegate(System.Action theStartSignal){
		itsStartSignal=theStartSignal;
	}
	#endregion

	#region Fade
	private float itsFromAlpha;
	private float itsToAlpha;
	private float itsFadeTime;
	private System.Action itsDoneSignal;

	//opaque to clear
	public static void FadeIn(float theTime,System.Action theDoneSignal){
		itsFaderInstance.Fade(1f,0f,theTime,theDoneSignal);
	}
	//clear to opaque
	public static void FadeOut(float theTime,System.Action theDoneSignal){
		itsFaderInstance.Fade(0f,1f,theTime,theDoneSignal);
	}
	private void Fade(float theFromAlpha,float theToAlpha,float theTime,System.Action theDoneSignal){
		itsFromAlpha=theFromAlpha;
		itsToAlpha=theToAlpha;
		itsFadeTime=theTime;
		itsDoneSignal=theDoneSignal;
		StartCoroutine("FadeSequence");
	}
	private IEnumerator FadeSequence(){
		var theColor=itsImage.color;
		// With a time of 0 the loop never runs, so the end alpha and the done callback come at
		// once, inside the FadeIn or FadeOut call.
		for(float theElapse=0f;theElapse<itsFadeTime;theElapse+=Time.deltaTime){
			theColor.a=Mathf.Lerp(itsFromAlpha,itsToAlpha,theElapse/itsFadeTime);
			itsImage.color=theColor;
			yield return null;
		}
		theColor.a=itsToAlpha;
		itsImage.color=theColor;
		itsDoneSignal();
	}
	#endregion
}
