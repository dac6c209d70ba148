/*
 * Reports a click on any tab button as its zero-based page index, read from the delegate at click
 * time, so SetDelegate may come after Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiTabButton:MonoBehaviour{
	#region GlobalSet
	[SerializeField] private Button[] itsTabButtons; //in page order
	#endregion

	#region Awake
	private void Awake(){
		for(int i=0;i<itsTabButtons.Length;i++){
			int thePage=i;
			itsTabButtons[i].onClick.AddListener(()=>{itsTabSignal(thePage);});
		}
	}
	#endregion

	#region Delegate
	private System.Action<int> itsTabSignal;
	public void SetDelegate(System.Action<int> theTabSignal){
		itsTabSignal=theTabSignal;
	}
	#endregion
}
