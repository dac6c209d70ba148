/*
 * Plays the stop, hit and end clips at their inspector volumes through one AudioSource, using
 * static methods. Awake stores the instance and the source in statics, so the static calls work
 * only after Awake has run.
 */
using UnityEngine;

public class AudioClipPlayer:MonoBehaviour{
	#region AudioData
	[SerializeField] private AudioClip itsStopClip;
	[SerializeField] private float itsStopVolume;
	[SerializeField] private AudioClip itsHitClip;
	[SerializeField] private float itsHitVolume;
	[SerializeField] private AudioClip itsEndClip;
	[SerializeField] private float itsEndVolume;

	private static AudioClipPlayer itsPlayerInstance;
	private static AudioSource itsAudio;

	private void Awake(){
		// If there are several instances, the last one to run Awake is the one used.
		itsPlayerInstance=this;
		itsAudio=GetComponent<AudioSource>();
	}
	#endregion

	#region PlayInvokeMethod
	public static void PlayStop(){
		itsAudio.PlayOneShot(itsPlayerInstance.itsStopClip,itsPlayerInstance.itsStopVolume);
	}
	public static void PlayHit(){
		itsAudio.PlayOneShot(itsPlayerInstance.itsHitClip,itsPlayerInstance.itsHitVolume);
	}
	public static void PlayEnd(){
		itsAudio.PlayOneShot(itsPlayerInstance.itsEndClip,itsPlayerInstance.itsEndVolume);
	}
	#endregion
}
