/*
 * Sets a button's Image and sprite-swap states from four entries in a row, so theSprites needs at
 * least theIndex+4 entries; theIndex 4 uses entries 4 to 7.
 */
using UnityEngine;
using UnityEngine.UI;

public static class UiSpriteUtil{
	//theSprites[theIndex] is the normal state; +1 highlighted, +2 pressed, +3 disabled
	public static void SetupButtonS(Transform theButton,Sprite[] theSprites,int theIndex){
		theButton.GetComponent<Image>().sprite=theSprites[theIndex];

		var theSelectable=theButton.GetComponent<Button>();
		theSelectable.transition=Selectable.Transition.SpriteSwap;
		theSelectable.spriteState=new SpriteState{
			highlightedSprite=theSprites[theIndex+1],
			pressedSprite=theSprites[theIndex+2],
			disabledSprite=theSprites[theIndex+3]
		};
	}
}
