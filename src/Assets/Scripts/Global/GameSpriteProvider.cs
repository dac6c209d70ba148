/*
 * Cuts all game and UI sprites from one base texture in Awake and keeps them in static fields,
 * which other scripts read through static getters. The rects are texture pixels measured from the
 * bottom-left corner. Gameplay sprites use 480 pixels per unit; digits and UI use 200. The array
 * getters return the arrays themselves, so every caller shares the same instances.
 */
using UnityEngine;

public class GameSpriteProvider:MonoBehaviour{
	#region GlobalObject
	[SerializeField] private Texture2D itsBaseTexture;
	#endregion

	#region SpriteData
	void Awake(){
		var theCenterPivot=new Vector2(0.5f,0.5f);
		// Only the slider bar, tabs, frame and plane get this nine-slice border.
		var theSliceBorder=new Vector4(12,12,12,12); //left,bottom,right,top
		float thePixelsPerUnit=480;
		float thePixelsPerUnit2=200;
		uint theExpand=0;
		// Nine-slice sprites need the FullRect mesh type.
		var theMeshType=SpriteMeshType.FullRect;

		// A 508-pixel sprite at 480 pixels per unit is about 1.06 units wide.
		itsRoter=Sprite.Create(itsBaseTexture,new Rect( 2,514,508,508),theCenterPivot,thePixelsPerUnit,theExpand,theMeshType);
		itsRim  =Sprite.Create(itsBaseTexture,new Rect(514,514,508,508),theCenterPivot,thePixelsPerUnit,theExpand,theMeshType);
		itsMark =Sprite.Create(itsBaseTexture,new Rect( 2,450, 60, 60),theCenterPivot,thePixelsPerUnit,theExpand,theMeshType);

		//Digit
		for(int i=0;i<12;i++){
			// The 12 cells are 42 px apart and 40 px wide, from x=129 to 591, leaving a 2 px gap.
			var theRect=new Rect( 129+i*42,450, 40, 60);
			itsDigit[i]=Sprite.Create(itsBaseTexture,theRect,theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
		}

		//Button
		for(int y=0;y<4;y++){
			for(int x=0;x<6;x++){
				// Ids run down each column first: x=0 gives 0..3 at y=194,130,66,2; x=1 gives
				// 4..7.
				int id=x*4+y;
				var theRect=new Rect(642+x*64,194-y*64, 60, 60);
				itsButton[id]=Sprite.Create(itsBaseTexture,theRect,theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
			}
		}

		//Slider
		itsSlider[0]=Sprite.Create(itsBaseTexture,new Rect(946,258, 36, 36),theCenterPivot,thePixelsPerUnit2,0,theMeshType,theSliceBorder);
		// Slots 0 and 1 are the same sprite.
		itsSlider[1]=itsSlider[0];
		itsSlider[2]=Sprite.Create(itsBaseTexture,new Rect(988,260, 32, 32),theCenterPivot,thePixelsPerUnit2,0,theMeshType);

		//Toggle
		itsToggle[0]=Sprite.Create(itsBaseTexture,new Rect(868,260, 32, 32),theCenterPivot,thePixelsPerUnit2,0,theMeshType);
		itsToggle[1]=Sprite.Create(itsBaseTexture,new Rect(916,268, 16, 16),theCenterPivot,thePixelsPerUnit2,0,theMeshType);

		//Tab/Plane
		for(int x=0;x<5;x++){
			// Five 28 px tabs, 32 px apart, at x=866,898,930,962,994.
			var theRect=new Rect(866+x*32,298, 28, 28);
			itsTab[x]=Sprite.Create(itsBaseTexture,theRect,theCenterPivot,thePixelsPerUnit2,0,theMeshType,theSliceBorder);
		}

		//Label
		itsScoreLabel  =Sprite.Create(itsBaseTexture,new Rect(642,266, 76, 36),theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
		itsRecordLabel =Sprite.Create(itsBaseTexture,new Rect(722,266, 76, 36),theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
		itsAudioLabel  =Sprite.Create(itsBaseTexture,new Rect(642,306, 76, 36),theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
		itsWinSizeLabel=Sprite.Create(itsBaseTexture,new Rect(642,346, 252, 36),theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);

		//UI
		itsFrame=Sprite.Create(itsBaseTexture,new Rect(994,330, 28, 28),theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType,theSliceBorder);
		itsTitle=Sprite.Create(itsBaseTexture,new Rect(642,386, 380, 124),theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
		itsPlane=Sprite.Create(itsBaseTexture,new Rect(962,330, 28, 28),theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType,theSliceBorder);
	}
	#endregion

	#region GetAccessor
	public static Sprite GetRoter(){return itsRoter;}
	public static Sprite GetRim(){return itsRim;}
	public static Sprite GetMark(){return itsMark;}

	public static Sprite[] GetDigit(){return itsDigit;}
	public static Sprite[] GetButton(){return itsButton;}
	public static Sprite[] GetToggle(){return itsToggle;}
	public static Sprite[] GetSlider(){return itsSlider;}
	public static Sprite[] GetTab(){return itsTab;}

	public static Sprite GetScoreLabel(){return itsScoreLabel;}
	public static Sprite GetRecordLabel(){return itsRecordLabel;}
	public static Sprite GetAudioLabel(){return itsAudioLabel;}
	public static Sprite GetWinSizeLabel(){return itsWinSizeLabel;}

	public static Sprite GetFrame(){return itsFrame;}
	public static Sprite GetTitle(){return itsTitle;}
	public static Sprite GetPlane(){return itsPlane;}
	#endregion

	#region Databuffer
	/// <summary>
	/// These sizes must match the loop counts in Awake: 12 digits, 24 buttons (6×4) and 5 tabs.
	/// </summary>
	private static Sprite[] itsDigit=new Sprite[12];
	private static Sprite[] itsButton=new Sprite[24];
	private static Sprite[] itsToggle=new Sprite[2];
	private static Sprite[] itsSlider=new Sprite[3];
	private static Sprite[] itsTab=new Sprite[5];

	private static Sprite itsRoter;
	private static Sprite itsRim;
	private static Sprite itsMark;
	private static Sprite itsScoreLabel;
	private static Sprite itsRecordLabel;
	private static Sprite itsAudioLabel;
	private static Sprite itsWinSizeLabel;
	private static Sprite itsFrame;
	private static Sprite itsTitle;
	private static Sprite itsPlane;
	#endregion
}
