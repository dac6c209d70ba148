using UnityEngine;

public static class AlphaTextureUtil{
	//a white texture of the same size, each pixel keeping the given one's alpha
	public static Texture2D MakeWhiteTexture(Texture2D theAlphaTexture){
		var thePixels=theAlphaTexture.GetPixels();
		for(int i=0;i<thePixels.Length;i++){
			thePixels[i]=new Color(1f,1f,1f,thePixels[i].a);
		}

		var theTexture=new Texture2D(theAlphaTexture.width,theAlphaTexture.height);
		theTexture.SetPixels(thePixels);
		theTexture.Apply();
		return theTexture;
	}
}
