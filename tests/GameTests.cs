/*
 * Builds the whole game through Program.Build and drives it with Engine.Step at a fixed 1/60 s,
 * then checks the scene's state. Digit sprites are read back into text, and button interactable
 * flags are read off the buttons. Console output is captured so that tests can count the lines the
 * game prints, such as stop, hit and end. Key presses go in through Program.Press. Saved data goes
 * to a temporary folder, or to a shared folder when a test needs a second start to read what the
 * first one saved.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//the game on the example's scene, run frame by frame at 60 frames a second
public class GameTests{
	#region Helpers
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with an empty capture.
	/// </summary>
	private StringWriter itsConsole=new StringWriter();

	/// <summary>
	/// The data folder and the console redirect are set before Build, so files loaded and lines
	/// printed during start-up already use them.
	/// </summary>
	private void Open(string theFolder=null,float theSeconds=1f){
		Application.persistentDataPath=theFolder??Directory.CreateTempSubdirectory().FullName;
		Console.SetOut(itsConsole);
		Program.Build();
		Run(theSeconds);
	}
	private static void Run(float theSeconds){
		// Stepping stops early once the engine stops running, as it does after a quit. One second
		// is about 60 steps.
		for(float theTime=0f;theTime<theSeconds&&Engine.isRunning;theTime+=1f/60f){
			Engine.Step(1f/60f);
		}
	}
	/// <summary>
	/// The root must be active to be found. The names after it are direct children, found even when
	/// inactive. A missing name gives null, and the next lookup then throws.
	/// </summary>
	private static Transform At(string theRoot,params string[] thePath){
		var theTransform=GameObject.Find(theRoot).transform;
		foreach(var theName in thePath){
			theTransform=theTransform.Find(theName);
		}
		return theTransform;
	}
	//what a NumberDisplay shows, read from its digit sprites
	private static string Shown(Transform theDisplay){
		// A hidden digit adds nothing to the text, so a display showing 97 reads "97" and a
		// cleared one reads "".
		string theText="";
		for(int i=0;i<theDisplay.childCount;i++){
			var theSprite=theDisplay.GetChild(i).GetComponent<SpriteRenderer>().sprite;
			theText+=theSprite==null?"":Array.IndexOf(GameSpriteProvider.GetDigit(),theSprite).ToString();
		}
		return theText;
	}
	private static string[] ShownTry(int theTry){
		// The rows are named with two digits, so try 3 reads the Turn, Error and Score displays
		// under Try03.
		return new[]{"Turn","Error","Score"}.Select(theName=>Shown(At("ScoreDisplay","Try"+theTry.ToString("00"),theName))).ToArray();
	}
	private static bool[] MasterButtons(){
		return new[]{"Quit","Help","Start","Audio","WinSize"}.Select(theName=>At("GameMaster",theName+"Button").GetComponent<Button>().interactable).ToArray();
	}
	private int Heard(string theClip){
		// Lines are trimmed, so a trailing carriage return still matches.
		return itsConsole.ToString().Split('\n').Count(theLine=>theLine.Trim()==theClip);
	}
	#endregion

	#region Opening and Quit
	[Fact]
	public void OpeningFadesInThenTurnsOnTheButtonsAndCursor(){
		// At 0.25 s the fade is midway, and the buttons and cursor are still off.
		Open(null,0.25f);
		var theFader=GameObject.Find("Fader").GetComponent<Image>();
		Assert.InRange(theFader.color.a,0.1f,0.9f);
		Assert.All(MasterButtons(),Assert.False);
		Assert.False(Cursor.visible);

		Run(0.5f);
		Assert.Equal(0f,theFader.color.a);
		Assert.All(MasterButtons(),Assert.True);
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void QuitTurnsOffTheButtonsFadesOutAndEndsTheLoop(){
		Open();
		// The buttons turn off at once, but the loop only ends after the fade-out has finished.
		Program.Press('q');
		Run(0.1f);
		Assert.All(MasterButtons(),Assert.False);
		Assert.True(Engine.isRunning);

		Run(1f);
		Assert.False(Engine.isRunning);
		Assert.Equal(1f,GameObject.Find("Fader").GetComponent<Image>().color.a);
	}
	#endregion

	#region Play a game
	/// <summary>
	/// This is the shortest angle between two directions. For Gap(10,350): -340%360 is -340 in C#,
	/// +540 gives 200, %360 gives 200, and -180 gives 20.
	/// </summary>
	private static float Gap(float theA,float theB){
		return Math.Abs(((theA-theB)%360f+540f)%360f-180f);
	}

	[Fact]
	public void AGameStoppedAtTheMarkEachTryScoresAThousand(){
		Open();
		Program.Press('s');
		var theRoter=At("GameField","GameRoter");
		var theMark=At("GameField","StopMarkBase");
		float theLastAngle=0f;
		// The game is capped at 7200 frames, two minutes, and stops as soon as "end" is heard.
		for(int theFrame=0;theFrame<60*120&&Heard("end")==0;theFrame++){
			Engine.Step(1f/60f);
			float theAngle=theRoter.localEulerAngles.z;
			//a player presses so that the rotor stops on the mark in the next frame
			if(theMark.Find("StopMark").gameObject.activeSelf&&Gap(2*theAngle-theLastAngle,theMark.localEulerAngles.z)<3f){
				Program.Press(' ');
			}
			theLastAngle=theAngle;
		}
		Assert.All(MasterButtons(),Assert.False);
		Run(0.2f);

		for(int i=1;i<=10;i++){
			Assert.Equal(new[]{"0","0","100"},ShownTry(i));
		}
		Assert.Equal("1000",Shown(At("ScoreDisplay","TotalScore")));
		Assert.Equal((10,10,1),(Heard("stop"),Heard("hit"),Heard("end")));
		Assert.All(MasterButtons(),Assert.True);
	}

	[Fact]
	public void ScoringRulesAsTheBoardShowsThem(){
		Open();
		var theScoreManager=GameObject.Find("Score").GetComponent<ScoreManager>();
		theScoreManager.GameStart();
		theScoreManager.SetScore(0,360);//exact
		theScoreManager.SetScore(1,725);//one turn later, 5 over
		theScoreManager.SetScore(2,100);//short of half a turn: a miss
		// SetScore takes 0-based tries, while the board rows start at Try01.
		Assert.Equal(new[]{"0","0","100"},ShownTry(1));
		Assert.Equal(new[]{"1","5","65"},ShownTry(2));
		Assert.Equal(new[]{"0","180","0"},ShownTry(3));
		// The total is 100+65+0, and only the exact stop counts as a hit.
		Assert.Equal("165",Shown(At("ScoreDisplay","TotalScore")));
		Assert.Equal(1,Heard("hit"));

		theScoreManager.GameStart();//the next game clears the board
		Assert.Equal(new[]{"","",""},ShownTry(1));
		Assert.Equal("0",Shown(At("ScoreDisplay","TotalScore")));
	}
	#endregion

	#region Best totals
	[Fact]
	public void ATotalThatEntersIsSavedAndShownAtTheNextStart(){
		// Both starts share this folder, so the second one loads the total that GameEnd saved.
		string theFolder=Directory.CreateTempSubdirectory().FullName;
		Open(theFolder);
		Assert.Equal("",Shown(At("RecordDisplay","Record1")));
		var theScoreManager=GameObject.Find("Score").GetComponent<ScoreManager>();
		theScoreManager.GameStart();
		theScoreManager.SetScore(0,361);
		theScoreManager.GameEnd();

		Open(theFolder);
		Assert.Equal("97",Shown(At("RecordDisplay","Record1")));
		Assert.Equal("",Shown(At("RecordDisplay","Record2")));
	}

	[Fact]
	public void HighScoreTableKeepsRankOrderAndSurvivesItsBytes(){
		var theTable=new HighScoreTable(8);
		foreach(int theScore in new[]{500,300,100,90,80,70,60}){
			// Seven scores fill ranks 0 to 6. Then 400 enters at rank 1, and 50 fails against the
			// last score, 60. A score of 0 can never enter, because it must strictly beat an
			// entry.
			Assert.True(theTable.TestScore(theScore));
		}
		Assert.True(theTable.TestScore(400));
		Assert.Equal((1,400),theTable.GetUpdate());
		Assert.False(theTable.TestScore(50));//below a full table's last
		Assert.False(theTable.TestScore(0));
		Assert.True(theTable.TestScore(1000));
		Assert.Equal(new[]{1000,500,400,300,100,90,80,70},Enumerable.Range(0,8).Select(i=>theTable[i]));

		// 8 scores × 10 bits is 80 bits, or 10 bytes, and 10 bits hold up to 1023, enough for
		// 1000.
		var theBuffer=theTable.MakeByteArrey(10);
		Assert.Equal(10,theBuffer.Length);
		var theLoaded=new HighScoreTable(8);
		theLoaded.LoadByteArrey(theBuffer,10);
		Assert.Equal(Enumerable.Range(0,8).Select(i=>theTable[i]),Enumerable.Range(0,8).Select(i=>theLoaded[i]));
	}
	#endregion

	#region Help
	[Fact]
	public void HelpOpensPagesAndCloses(){
		Open();
		var thePanel=At("Help","HelpPanel");
		var theContent=thePanel.Find("HelpContent").GetComponent<Image>();
		var theClose=thePanel.Find("CloseButton").GetComponent<Button>();

		Program.Press('h');
		Assert.True(thePanel.gameObject.activeSelf);
		// Each help page is checked by its sprite's rect in the atlas.
		Assert.Equal(new UnityEngine.Rect(0,664,512,360),theContent.sprite.rect);
		Assert.True(theClose.interactable);

		Program.Press('3');
		Assert.Equal(new UnityEngine.Rect(0,194,512,360),theContent.sprite.rect);

		Program.Press('c');
		Assert.False(theClose.interactable);
		Assert.False(thePanel.gameObject.activeSelf);
	}
	#endregion
}
