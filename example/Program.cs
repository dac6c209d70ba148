// The example: the start. It does Unity's part for the game's scripts and no more. It builds the scene in code
// (Unity scenes are not written here), sets each [SerializeField] field as the scene would, gives the missing art
// as blank textures and clips, wires the clicks as the scene would, and runs the stand-in's frame loop in real time.
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program{
	#region Keys
	/// <summary>
	/// Maps a typed character to the button it clicks; Build empties it so a rebuilt scene keeps no
	/// old buttons.
	/// </summary>
	private static Dictionary<char,Button> itsKeyButtons=new Dictionary<char,Button>();

	//a key for Input.anyKeyDown, and a click on its button while that is active and interactable
	public static void Press(char theKey){
		// Every key sets anyKeyDown for the next Step, even one that has no button.
		Engine.KeyDown();
		// A key clicks only what a user could click: 'c' does nothing while HelpPanel is inactive,
		// because CloseButton is its child, and also nothing while CloseButton is not
		// interactable.
		if(itsKeyButtons.TryGetValue(theKey,out var theButton)&&theButton.gameObject.activeInHierarchy&&theButton.interactable){
			theButton.onClick.Invoke();
		}
	}
	/// <summary>
	/// The page keys 1 to 4 skip Wire, because UiTabButton adds their listeners itself in Awake.
	/// </summary>
	private static void Wire(char theKey,Button theButton,System.Action theClick){
		theButton.onClick.AddListener(theClick);
		itsKeyButtons[theKey]=theButton;
	}
	#endregion

	#region Scene
	/// <summary>
	/// During Build the frame count is 0, so SetActive wakes nothing; the first Step awakes every
	/// object that is active then.
	/// </summary>
	private static GameObject Make(string theName,GameObject theParent,bool theActive=true){
		var theObject=new GameObject(theName);
		theObject.transform.parent=theParent?.transform;
		theObject.SetActive(theActive);
		return theObject;
	}
	/// <summary>
	/// GetField finds only private fields declared on the target's own type, and a misspelled name
	/// gives null, so the call throws.
	/// </summary>
	private static void Set(object theTarget,string theField,object theValue){
		theTarget.GetType().GetField(theField,BindingFlags.Instance|BindingFlags.NonPublic).SetValue(theTarget,theValue);
	}
	/// <summary>
	/// SetupButtonS reads the Image on the button's object, so each button gets one.
	/// </summary>
	private static Button MakeButton(string theName,GameObject theParent,bool theInteractable){
		var theObject=Make(theName,theParent);
		theObject.AddComponent<Image>();
		var theButton=theObject.AddComponent<Button>();
		theButton.interactable=theInteractable;
		return theButton;
	}
	/// <summary>
	/// Digit0 is the leftmost place, because NumberDisplay reads its children by index; 42 on four
	/// digits leaves Digit0 and Digit1 blank and shows 4 and 2.
	/// </summary>
	private static void MakeNumber(string theName,GameObject theParent,int theDigits){
		var theObject=Make(theName,theParent);
		theObject.AddComponent<NumberDisplay>();
		for(int i=0;i<theDigits;i++){
			Make("Digit"+i,theObject).AddComponent<SpriteRenderer>();
		}
	}

	/// <summary>
	/// Behaviours are awoken in the order they are added here, and every field is set before the
	/// first Step, so each Awake finds its references already in place.
	/// </summary>
	public static void Build(){
		Engine.Clear();
		itsKeyButtons.Clear();

		Set(Make("Sprites",null).AddComponent<GameSpriteProvider>(),"itsBaseTexture",new Texture2D(1024,1024));

		var theAudio=Make("Audio",null);
		theAudio.AddComponent<AudioSource>();
		var thePlayer=theAudio.AddComponent<AudioClipPlayer>();
		foreach(var theName in new[]{"Stop","Hit","End"}){
			// "Stop" sets itsStopClip and itsStopVolume, and "stop" is the clip name that is
			// printed when it plays.
			Set(thePlayer,"its"+theName+"Clip",new AudioClip{name=theName.ToLower()});
			Set(thePlayer,"its"+theName+"Volume",1f);
		}

		var theFader=Make("Fader",null);
		theFader.AddComponent<Image>();
		theFader.AddComponent<FaderSpriteSetup>();
		theFader.AddComponent<GlobalFader>();

		var theField=Make("GameField",null);
		var theFieldController=theField.AddComponent<GameFieldController>();
		theField.AddComponent<GameSpriteSetup>();
		var theRoter=Make("GameRoter",theField);
		theRoter.AddComponent<SpriteRenderer>();
		theRoter.AddComponent<GameRoterMotor>();
		Make("RoterRim",theField).AddComponent<SpriteRenderer>();
		var theMarkBase=Make("StopMarkBase",theField);
		theMarkBase.AddComponent<StopMarkController>();
		Make("StopMark",theMarkBase,false).AddComponent<SpriteRenderer>();
		var theSensor=Make("StopSensor",theField);
		theSensor.AddComponent<BoxCollider2D>().enabled=false;
		theSensor.AddComponent<StopSensorAction>();
		Make("Background",theField,false);

		var theScore=Make("Score",null);
		var theScoreManager=theScore.AddComponent<ScoreManager>();
		theScore.AddComponent<UserDataManager>();
		Set(theFieldController,"itsScoreManager",theScoreManager);

		var theScoreDisplay=Make("ScoreDisplay",null);
		Set(theScoreManager,"itsScoreDisplay",theScoreDisplay.AddComponent<ScoreDisplayController>());
		MakeNumber("TotalScore",theScoreDisplay,4);
		// The format "00" gives Try01 to Try10, and each row has the Turn, Error and Score
		// children that TryDisplayController looks up by name.
		for(int i=1;i<=10;i++){
			var theTry=Make("Try"+i.ToString("00"),theScoreDisplay);
			theTry.AddComponent<TryDisplayController>();
			MakeNumber("Turn",theTry,2);
			MakeNumber("Error",theTry,3);
			MakeNumber("Score",theTry,3);
		}

		var theRecordDisplay=Make("RecordDisplay",null);
		Set(theScoreManager,"itsRecordDisplay",theRecordDisplay.AddComponent<RecordDisplayController>());
		for(int i=1;i<=8;i++){
			MakeNumber("Record"+i,theRecordDisplay,4);
		}

		var theHelp=Make("Help",null);
		var theHelpManager=theHelp.AddComponent<HelpManager>();
		var theTabButton=theHelp.AddComponent<UiTabButton>();
		var thePanel=Make("HelpPanel",theHelp,false);
		thePanel.AddComponent<Image>();
		foreach(var theName in new[]{"HelpFrame","HelpContent","HelpLabel","PageLabel1","PageLabel2","PageLabel3","PageLabel4"}){
			Make(theName,thePanel).AddComponent<Image>();
		}
		var thePages=new Button[4];
		for(int i=0;i<4;i++){
			thePages[i]=MakeButton("PageButton"+(i+1),thePanel,true);
			// '1'+i gives the keys '1' to '4' for pages 0 to 3.
			itsKeyButtons[(char)('1'+i)]=thePages[i];
		}
		Set(theTabButton,"itsTabButtons",thePages);
		// The close button starts not interactable, so 'c' clicks it only after something enables
		// it.
		var theClose=MakeButton("CloseButton",thePanel,false);
		Wire('c',theClose,theHelpManager.CloseHelp);
		Set(theHelpManager,"itsCloseButton",theClose.gameObject.AddComponent<UiButtonSwitcher>());
		Set(theHelpManager,"itsAlphaTexture",new Texture2D(1024,1024));

		var theMaster=Make("GameMaster",null);
		var theMasterController=theMaster.AddComponent<GameMasterController>();
		theMaster.AddComponent<MouseClickDispatcher>();
		Set(theMasterController,"itsGameField",theFieldController);
		var theButtons=new Dictionary<string,Button>();
		foreach(var theName in new[]{"Quit","Help","Start","Audio","WinSize"}){
			theButtons[theName]=MakeButton(theName+"Button",theMaster,false);
			// The names give fields such as itsWinSizeButton, and every master button starts not
			// interactable.
			Set(theMasterController,"its"+theName+"Button",theButtons[theName].gameObject.AddComponent<UiButtonSwitcher>());
		}
		// Only Start, Quit and Help get keys; the Audio and WinSize buttons get none.
		Wire('s',theButtons["Start"],theMasterController.CommandStart);
		Wire('q',theButtons["Quit"],theMasterController.CommandQuit);
		Wire('h',theButtons["Help"],theHelpManager.OpenHelp);
	}
	#endregion

	#region Main
	/// <summary>
	/// Keys are read before each Step, so a click runs between frames and anyKeyDown is seen in the
	/// very next Step. The delta is the time since the last Restart, including the 16 ms sleep. The
	/// loop ends after the Step in which Application.Quit clears isRunning.
	/// </summary>
	public static void Main(){
		Build();
		System.Console.WriteLine("s: start, h: help, 1-4: help pages, c: close help, q: quit; any key stops the rotor");
		var theClock=Stopwatch.StartNew();
		while(Engine.isRunning){
			Thread.Sleep(16);
			while(System.Console.KeyAvailable){
				Press(System.Console.ReadKey(true).KeyChar);
			}
			Engine.Step((float)theClock.Elapsed.TotalSeconds);
			theClock.Restart();
		}
	}
	#endregion
}
