// Stand-in for the Unity engine (not Unity itself): the frame loop that the host calls once a frame,
// with the time, input, coroutine and application members that the scripts use.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine{
	public static class Engine{
		private class Routine{
			public IEnumerator itsBody;
			public int itsFrame;
		}
		internal static List<GameObject> itsObjects=new List<GameObject>();
		private static List<MonoBehaviour> itsBehaviours=new List<MonoBehaviour>();
		private static List<Routine> itsRoutines=new List<Routine>();
		private static bool itsKeyPending;
		public static bool isRunning{get;internal set;}=true;

		//a new, empty scene
		public static void Clear(){
			itsObjects.Clear();
			itsBehaviours.Clear();
			itsRoutines.Clear();
			Time.frameCount=0;
			isRunning=true;
		}
		internal static void Register(Component theComponent){
			if(theComponent is MonoBehaviour theBehaviour){itsBehaviours.Add(theBehaviour);}
		}
		//Input.anyKeyDown is true in the next frame
		public static void KeyDown(){
			itsKeyPending=true;
		}
		internal static void AwakeActive(){
			if(Time.frameCount==0){return;}//the scene as built wakes at the first frame
			foreach(var theBehaviour in itsBehaviours.ToArray()){
				if(!theBehaviour.itsAwoken&&!theBehaviour.itsDestroyed&&theBehaviour.gameObject.activeInHierarchy){
					theBehaviour.itsAwoken=true;
					theBehaviour.Call("Awake");
				}
			}
		}
		internal static void Run(IEnumerator theBody){
			if(theBody.MoveNext()){
				itsRoutines.Add(new Routine{itsBody=theBody,itsFrame=Time.frameCount});
			}
		}

		private static bool IsLive(MonoBehaviour theBehaviour){
			return !theBehaviour.itsDestroyed&&theBehaviour.enabled&&theBehaviour.gameObject.activeInHierarchy;
		}
		//one frame: Awake, Start, Update, then the coroutines
		public static void Step(float theDeltaTime){
			Time.frameCount++;
			Time.deltaTime=theDeltaTime;
			Input.anyKeyDown=itsKeyPending;
			itsKeyPending=false;

			AwakeActive();
			foreach(var theBehaviour in itsBehaviours.ToArray()){
				if(theBehaviour.itsAwoken&&!theBehaviour.itsStarted&&IsLive(theBehaviour)){
					theBehaviour.itsStarted=true;
					theBehaviour.Call("Start");
				}
			}
			foreach(var theBehaviour in itsBehaviours.ToArray()){
				if(theBehaviour.itsStarted&&IsLive(theBehaviour)){
					theBehaviour.Call("Update");
				}
			}
			foreach(var theRoutine in itsRoutines.ToArray()){
				if(theRoutine.itsFrame==Time.frameCount){continue;}//yielded in this frame
				if(theRoutine.itsBody.Current is CustomYieldInstruction theYield&&theYield.keepWaiting){continue;}
				if(theRoutine.itsBody.MoveNext()){
					theRoutine.itsFrame=Time.frameCount;
				}else{
					itsRoutines.Remove(theRoutine);
				}
			}
		}
	}

	public static class Time{
		public static float deltaTime{get;internal set;}
		public static int frameCount{get;internal set;}
	}

	public static class Input{
		public static bool anyKeyDown{get;internal set;}
	}

	public abstract class CustomYieldInstruction{
		public abstract bool keepWaiting{get;}
	}
	public class WaitForSeconds:CustomYieldInstruction{
		private float itsLeft;
		public WaitForSeconds(float theSeconds){itsLeft=theSeconds;}
		public override bool keepWaiting=>(itsLeft-=Time.deltaTime)>0f;
	}
	public class WaitWhile:CustomYieldInstruction{
		private System.Func<bool> itsPredicate;
		public WaitWhile(System.Func<bool> thePredicate){itsPredicate=thePredicate;}
		public override bool keepWaiting=>itsPredicate();
	}

	public static class Application{
		private static string itsDataPath=Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),"Program");
		/// <summary>
		/// isEditor is always false in this stub, while Unity gives true when the game runs inside
		/// the editor.
		/// </summary>
		public static bool isEditor=>false;
		//ends the host's frame loop
		public static void Quit(){Engine.isRunning=false;}
		/// <summary>
		/// Unity's persistentDataPath can only be read, but this stub also has a setter.
		/// </summary>
		public static string persistentDataPath{
			get{Directory.CreateDirectory(itsDataPath);return itsDataPath;}
			set{itsDataPath=value;}
		}
	}

	public static class Cursor{
		/// <summary>
		/// Setting visible hides nothing in this stub, unlike Unity, where it shows or hides the
		/// system cursor.
		/// </summary>
		public static bool visible=true;
	}

	public static class Random{
		private static System.Random itsRandom=new System.Random();
		public static float Range(float theMin,float theMax){return theMin+(float)itsRandom.NextDouble()*(theMax-theMin);}
	}

	public static class Mathf{
		public static int RoundToInt(float theValue){return (int)System.Math.Round(theValue);}
		public static int Max(int theA,int theB){return System.Math.Max(theA,theB);}
		public static int Abs(int theValue){return System.Math.Abs(theValue);}
		public static float Lerp(float theA,float theB,float theT){return theA+(theB-theA)*System.Math.Clamp(theT,0f,1f);}
	}
}
