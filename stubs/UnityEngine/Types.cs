// Stand-in for the Unity engine (not Unity itself): values, textures, sprites and the components that
// the scripts use. Nothing is drawn; AudioSource stands in for the sound device and prints what it plays.
namespace UnityEngine{
	public struct Vector2{
		public float x,y;
		public Vector2(float theX,float theY){x=theX;y=theY;}
	}
	public struct Vector3{
		public float x,y,z;
		public static Vector3 zero=>new Vector3();
	}
	public struct Vector4{
		public float x,y,z,w;
		public Vector4(float theX,float theY,float theZ,float theW){x=theX;y=theY;z=theZ;w=theW;}
	}
	public struct Rect{
		public float x,y,width,height;
		public Rect(float theX,float theY,float theWidth,float theHeight){x=theX;y=theY;width=theWidth;height=theHeight;}
	}
	public struct Color{
		public float r,g,b,a;
		public Color(float theR,float theG,float theB,float theA){r=theR;g=theG;b=theB;a=theA;}
	}

	public class Texture2D:Object{
		private Color[] itsPixels;
		public int width{get;}
		public int height{get;}
		public Texture2D(int theWidth,int theHeight){
			width=theWidth;
			height=theHeight;
			itsPixels=new Color[theWidth*theHeight];
		}
		public Color[] GetPixels(){return (Color[])itsPixels.Clone();}
		public void SetPixels(Color[] thePixels){itsPixels=(Color[])thePixels.Clone();}
		/// <summary>
		/// Apply does nothing in this stub, while in Unity it uploads the set pixels to the
		/// graphics card.
		/// </summary>
		public void Apply(){}
	}

	public enum SpriteMeshType{FullRect}
	public class Sprite:Object{
		public Texture2D texture{get;private set;}
		public Rect rect{get;private set;}
		/// <summary>
		/// The pivot, pixels per unit, extrude and mesh type are ignored here, while Unity uses
		/// them to shape the sprite.
		/// </summary>
		public static Sprite Create(Texture2D theTexture,Rect theRect,Vector2 thePivot,float thePixelsPerUnit,uint theExtrude,SpriteMeshType theMeshType){
			return new Sprite{texture=theTexture,rect=theRect};
		}
		public static Sprite Create(Texture2D theTexture,Rect theRect,Vector2 thePivot,float thePixelsPerUnit,uint theExtrude,SpriteMeshType theMeshType,Vector4 theBorder){
			return Create(theTexture,theRect,thePivot,thePixelsPerUnit,theExtrude,theMeshType);
		}
	}

	public class SpriteRenderer:Component{
		public Sprite sprite;
	}
	public class BoxCollider2D:Behaviour{
	}

	public class AudioClip:Object{
	}
	public class AudioSource:Behaviour{
		public void PlayOneShot(AudioClip theClip,float theVolume){
			System.Console.WriteLine(theClip.name);
		}
	}

	public class SerializeField:System.Attribute{
	}
}
