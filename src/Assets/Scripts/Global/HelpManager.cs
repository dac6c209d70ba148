/*
 * Builds a four-page help panel. Awake skins the HelpPanel child and its buttons with shared
 * sprites, then registers PageMove with the UiTabButton so that tab clicks change the page. The
 * page images and labels are cut from a whitened copy of itsAlphaTexture, but only on the first
 * OpenHelp. Until then PageMove only stores the chosen page number.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpManager:MonoBehaviour{
	#region Setup
	[SerializeField] private Texture2D itsAlphaTexture;
	[SerializeField] private UiButtonSwitcher itsCloseButton;

	private GameObject itsPanel;
	private Image itsContent;
	private Sprite[] itsHelpContents;
	private int itsCurrentPage;

	private void Awake(){
		var theChildTransform=this.transform.Find("HelpPanel");
		var theTab=GameSpriteProvider.GetTab();

		itsPanel=theChildTransform.gameObject;
		theChildTransform.GetComponent<Image>().sprite=GameSpriteProvider.GetPlane();

		theChildTransform.Find("HelpFrame").GetComponent<Image>().sprite=GameSpriteProvider.GetFrame();
		UiSpriteUtil.SetupButtonS(theChildTransform.Find("PageButton1"),theTab,0);
		UiSpriteUtil.SetupButtonS(theChildTransform.Find("PageButton2"),theTab,0);
		UiSpriteUtil.SetupButtonS(theChildTransform.Find("PageButton3"),theTab,0);
		UiSpriteUtil.SetupButtonS(theChildTransform.Find("PageButton4"),theTab,0);

		UiSpriteUtil.SetupButtonS(theChildTransform.Find("CloseButton"),GameSpriteProvider.GetButton(),20);

		itsContent=theChildTransform.Find("HelpContent").GetComponent<Image>();

		GetComponent<UiTabButton>().SetDelegate(PageMove);
	}

	private void PageMove(int thePage){
		itsCurrentPage=thePage;
		// Before the first open the sprites do not exist yet, so only the index is stored here.
		if(itsHelpContents!=null){
			itsContent.sprite=itsHelpContents[thePage];
		}
	}
	#endregion

	#region HelpContent
	private void MakeSprites(){
		var theCenterPivot=new Vector2(0.5f,0.5f);
		float thePixelsPerUnit=100;
		float thePixelsPerUnit2=200;
		uint theExpand=0;
		var theMeshType=SpriteMeshType.FullRect;

		itsHelpContents=new Sprite[4];
		var theWhiteTexture=AlphaTextureUtil.MakeWhiteTexture(itsAlphaTexture);
		for(int x=0;x<2;x++){
			for(int y=0;y<2;y++){
				// Pages are numbered row by row: x=1,y=0 gives page 1, and x=0,y=1 gives page 2.
				int id=y*2+x;
				// Each page is a 512x360 region. Row 0 starts at y=664 and row 1 at y=194
				// (664-470). Sprite rects count upward from the texture's bottom edge, so row 0 is
				// the upper region.
				var theRect=new Rect(x*512,664-y*470,512,360);
				itsHelpContents[id]=Sprite.Create(theWhiteTexture,theRect,theCenterPivot,thePixelsPerUnit,theExpand,theMeshType);
			}
		}

		// This shows the page that was picked while the sprites were still missing.
		itsContent.sprite=itsHelpContents[itsCurrentPage];

		var theChildTransform=this.transform.Find("HelpPanel");

		//HelpLabel
		{
			// Labels use 200 pixels per unit, so they come out half the world size of pages cut at
			// the same pixel scale.
			var theRect=new Rect(514,2,508,60);
			theChildTransform.Find("HelpLabel").GetComponent<Image>().sprite=Sprite.Create(theWhiteTexture,theRect,theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
		}

		//pagelabel
		{
			// The four page labels are 120-pixel-wide strips whose starts are spaced 128 apart: 4,
			// 132, 260 and 388.
			var theRect=new Rect(4,2,120,60);
			theChildTransform.Find("PageLabel1").GetComponent<Image>().sprite=Sprite.Create(theWhiteTexture,theRect,theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);

			theRect=new Rect(132,2,120,60);
			theChildTransform.Find("PageLabel2").GetComponent<Image>().sprite=Sprite.Create(theWhiteTexture,theRect,theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);

			theRect=new Rect(260,2,120,60);
			theChildTransform.Find("PageLabel3").GetComponent<Image>().sprite=Sprite.Create(theWhiteTexture,theRect,theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);

			theRect=new Rect(388,2,120,60);
			theChildTransform.Find("PageLabel4").GetComponent<Image>().sprite=Sprite.Create(theWhiteTexture,theRect,theCenterPivot,thePixelsPerUnit2,theExpand,theMeshType);
		}
	}
	#endregion

	#region Command
	public void OpenHelp(){
		itsPanel.SetActive(true);

		//make sprites first open at.
		if(itsHelpContents==null){
			MakeSprites();
		}

		itsCloseButton.SetInteractable(true);
	}
	public void CloseHelp(){
		// The close button is turned off before the panel is hidden, and OpenHelp turns it back on
		// after showing the panel.
		itsCloseButton.SetInteractable(false);
		itsPanel.SetActive(false);
	}
	#endregion
}
