/*
 * Drives the menu flow around the game field. After the global fader's start callback, the screen
 * fades in and all five buttons are enabled. CommandStart disables the buttons and starts the
 * field's game, and the field's end callback enables them again. CommandQuit disables the buttons,
 * fades out, then quits the application, or only prints in the editor. Each step runs as a
 * coroutine started by name and waits one frame first.
 */
using System.Collections;
using UnityEngine;

public class GameMasterController:MonoBehaviour{
	#region GlobalSet
	[SerializeField] private GameFieldController itsGameField;
	[SerializeField] private UiButtonSwitcher itsQuitButton;
	[SerializeField] private UiButtonSwitcher itsHelpButton;
	[SerializeField] private UiButtonSwitcher itsStartButton;
	[SerializeField] private UiButtonSwitcher itsAudioButton;
	[SerializeField] private UiButtonSwitcher itsWinSizeButton;
	#endregion

	#region Awake
	private void Awake(){
		// The game field calls GameEnded when all rounds and the rotor return are done.
		itsGameField.SetDelegate(GameEnded);
		// The opening waits for the fader's start callback and then its 0.5 s fade-in.
		GlobalFader.SetStartDelegate(()=>{
			GlobalFader.FadeIn(0.5f,()=>{
				StartCoroutine("OpeningSequence");
			});
		});
	}
	#endregion

	#region Opening
	private IEnumerator OpeningSequence(){
		yield return null;
		GetComponent<MouseClickDispatcher>().SetActive(true);//カーソルを仮表示しておく。

		SetButtonsActive(true);
	}
	/// <summary>
	/// Disabling these buttons stops a second start or quit while a sequence is running.
	/// </summary>
	private void SetButtonsActive(bool theValue){
		itsQuitButton.SetInteractable(theValue);
		itsHelpButton.SetInteractable(theValue);
		itsStartButton.SetInteractable(theValue);

		itsAudioButton.SetInteractable(theValue);
		itsWinSizeButton.SetInteractable(theValue);
	}
	#endregion

	#region Start
	public void CommandStart(){
		StartCoroutine("StartSequence");
	}
	private IEnumerator StartSequence(){
		yield return null;
		SetButtonsActive(false);

		//ゲームフィールドが消えてる必要がある。
		yield return null;
		// The buttons stay disabled until the field signals the end.
		itsGameField.GameStart();
	}
	#endregion

	#region GameEnd
	private void GameEnded(){
		StartCoroutine("GameEndSequence");
	}
	private IEnumerator GameEndSequence(){
		yield return null;
		SetButtonsActive(true);
	}
	#endregion

	#region Quit
	public void CommandQuit(){
		StartCoroutine("QuitSequence1");
	}
	private IEnumerator QuitSequence1(){
		yield return null;
		SetButtonsActive(false);

		GlobalFader.FadeOut(0.5f,()=>{
			StartCoroutine("QuitSequence2");
		});
	}
	private IEnumerator QuitSequence2(){
		yield return null;

		// Application.Quit does nothing in the editor, so this only logs there.
		if(Application.isEditor){
			print("QUIT");
		}else{
			Application.Quit();
		}
	}
	#endregion
}
