// Stand-in for the Unity engine (not Unity itself): the scene graph of objects and components, no rendering.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine{
	public class Object{
		public string name;

		public static void Destroy(Object theObject){
			var theComponent=(Component)theObject;
			theComponent.gameObject.itsComponents.Remove(theComponent);
			theComponent.itsDestroyed=true;
		}
	}

	public class GameObject:Object{
		internal List<Component> itsComponents=new List<Component>();
		public Transform transform{get;}
		public bool activeSelf{get;private set;}=true;
		public bool activeInHierarchy=>activeSelf&&(transform.parent==null||transform.parent.gameObject.activeInHierarchy);

		public GameObject(string theName){
			name=theName;
			transform=AddComponent<Transform>();
			Engine.itsObjects.Add(this);
		}
		//an active object by name
		public static GameObject Find(string theName){
			return Engine.itsObjects.Find(theObject=>theObject.name==theName&&theObject.activeInHierarchy);
		}
		public T AddComponent<T>() where T:Component,new(){
			var theComponent=new T();
			theComponent.gameObject=this;
			itsComponents.Add(theComponent);
			Engine.Register(theComponent);
			return theComponent;
		}
		public T GetComponent<T>() where T:Component{
			foreach(var theComponent in itsComponents){
				if(theComponent is T theFound){return theFound;}
			}
			return null;
		}
		//an object turned on after the first frame is awoken here, as in Unity
		public void SetActive(bool theValue){
			activeSelf=theValue;
			if(theValue){Engine.AwakeActive();}
		}
	}

	public class Component:Object{
		internal bool itsDestroyed;
		public GameObject gameObject{get;internal set;}
		public Transform transform=>gameObject.transform;
		public T GetComponent<T>() where T:Component{return gameObject.GetComponent<T>();}
	}

	public class Transform:Component{
		private List<Transform> itsChildren=new List<Transform>();
		private Transform itsParent;
		public Vector3 localEulerAngles;

		public Transform parent{
			get{return itsParent;}
			set{
				itsParent?.itsChildren.Remove(this);
				itsParent=value;
				itsParent?.itsChildren.Add(this);
			}
		}
		public int childCount=>itsChildren.Count;
		public Transform GetChild(int theIndex){return itsChildren[theIndex];}
		//a direct child by name, inactive ones included
		public Transform Find(string theName){
			return itsChildren.Find(theChild=>theChild.gameObject.name==theName);
		}
	}

	public class Behaviour:Component{
		public bool enabled=true;
	}

	public class MonoBehaviour:Behaviour{
		internal bool itsAwoken,itsStarted;

		//a message such as Awake or Update, when the script has it
		internal object Call(string theMethod){
			return GetType().GetMethod(theMethod,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)?.Invoke(this,null);
		}
		//a coroutine by method name: it runs to its first yield here, then in the frame loop
		public void StartCoroutine(string theMethod){
			Engine.Run((IEnumerator)Call(theMethod));
		}
		public static void print(object theMessage){
			System.Console.WriteLine(theMessage);
		}
	}
}
