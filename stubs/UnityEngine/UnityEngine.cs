// A stand-in for the Unity engine, not Unity itself: only the members that the game's scripts and its
// start call, each doing its work in the plainest way. It draws nothing: in place of the screen it
// writes one line, led by the game time, for each object that enters the scene, is shown, plays its
// animation or is destroyed, and for each Debug.Log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine {
	/// <summary>
	/// The frame loop, the stand-in's own entry. LoadScene empties the scene at time 0; each Frame
	/// starts new behaviours, resumes the coroutines and invokes that are due, carries out the
	/// destroys, then advances game time by one fixed frame.
	/// </summary>
	public static class Engine {
		public const int framesPerSecond = 50;
		internal static int frame;
		internal static double now;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Object> doomed = new List<Object>();

		public static void LoadScene(){
			scene.Clear();
			routines.Clear();
			doomed.Clear();
			frame = 0;
			now = 0;
		}

		public static void Frame(){
			foreach(GameObject obj in scene.ToArray()){
				foreach(Component component in obj.components.ToArray()){
					if(component is MonoBehaviour behaviour && !behaviour.started){
						behaviour.started = true;
						behaviour.Call("Start");
					}
				}
			}
			foreach(Routine routine in routines.ToArray()){
				if(routine.frame < frame && routine.until <= now && routines.Contains(routine)) routine.Step();
			}
			foreach(Object obj in doomed){
				if(obj.destroyed) continue;
				obj.destroyed = true;
				if(obj is GameObject gameObject){
					foreach(Component component in gameObject.components) component.destroyed = true;
					scene.Remove(gameObject);
					Print(gameObject.name + " destroyed");
				}
			}
			doomed.Clear();
			routines.RemoveAll(routine => routine.owner.destroyed);
			frame++;
			now = (double)frame / framesPerSecond;
		}

		internal static void Print(string _text){
			Console.WriteLine(now.ToString("0.00", CultureInfo.InvariantCulture) + " " + _text);
		}
	}

	/// <summary>A coroutine, or a repeating invoke, of one behaviour.</summary>
	internal class Routine {
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal bool invoke;
		internal int frame;
		internal double until;

		internal void Step(){
			frame = Engine.frame;
			if(!body.MoveNext()){
				Engine.routines.Remove(this);
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			until = wait == null ? 0 : Engine.now + wait.seconds;
		}
	}

#pragma warning disable 660, 661	// only == knows destroyed objects; Equals stays the base one
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>Clones a GameObject into the scene with copies of its components.</summary>
		public static Object Instantiate(Object _original){
			if(_original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject original = (GameObject)_original;
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = original.transform.position;
			foreach(Component component in original.components){
				if(!(component is Transform)) clone.Add(component.Copy(clone));
			}
			return clone;
		}

		/// <summary>Carried out at the end of the frame.</summary>
		public static void Destroy(Object _obj){
			Engine.doomed.Add(_obj);
		}

		public static Object FindObjectOfType(Type _type){
			foreach(GameObject obj in Engine.scene){
				if(!obj.activeSelf) continue;
				foreach(Component component in obj.components){
					if(_type.IsInstanceOfType(component)) return component;
				}
			}
			return null;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object _a, Object _b){
			return ReferenceEquals(_a, _b) || (!Alive(_a) && !Alive(_b));
		}

		public static bool operator !=(Object _a, Object _b){
			return !(_a == _b);
		}

		static bool Alive(Object _obj){
			return !(_obj is null) && !_obj.destroyed;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		internal Component Copy(GameObject _gameObject){
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = _gameObject;
			return copy;
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Animation : Component {
		public void Play(){
			Engine.Print(gameObject.name + " plays its animation");
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float _x, float _y, float _z){
			x = _x;
			y = _y;
			z = _z;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();
		private bool inScene;

		public GameObject(string _name) : this(_name, true){
		}

		/// <summary>An object out of the scene is an asset, such as a loaded prefab.</summary>
		internal GameObject(string _name, bool _inScene){
			name = _name;
			inScene = _inScene;
			transform = AddComponent<Transform>();
			if(inScene){
				Engine.scene.Add(this);
				Engine.Print(name + " enters the scene");
			}
		}

		/// <summary>The old shortcut to the object's Animation component, null when it has none.</summary>
		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		public void SetActive(bool _value){
			activeSelf = _value;
			if(_value){
				Vector3 position = transform.position;
				Engine.Print(FormattableString.Invariant($"{name} shown at ({position.x}, {position.y}, {position.z})"));
			}
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type _type){
			return Add((Component)Activator.CreateInstance(_type));
		}

		internal Component Add(Component _component){
			_component.gameObject = this;
			components.Add(_component);
			if(inScene && _component is MonoBehaviour behaviour) behaviour.Call("Awake");
			return _component;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component component in components){
				if(component is T found) return found;
			}
			return null;
		}

		/// <summary>Calls the method of that name on each MonoBehaviour of the object.</summary>
		public void SendMessage(string _methodName){
			foreach(Component component in components.ToArray()){
				if(component is MonoBehaviour behaviour) behaviour.Call(_methodName);
			}
		}

		public static GameObject FindWithTag(string _tag){
			foreach(GameObject obj in Engine.scene){
				if(obj.activeSelf && obj.tag == _tag) return obj;
			}
			return null;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>Calls this behaviour's method of that name, public or not, if it has one.</summary>
		internal object Call(string _methodName){
			MethodInfo method = GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>Runs the coroutine at once to its first yield; the frame loop resumes it.</summary>
		public void StartCoroutine(IEnumerator _routine){
			Run(_routine, false);
		}

		public void StartCoroutine(string _methodName){
			StartCoroutine((IEnumerator)Call(_methodName));
		}

		public void InvokeRepeating(string _methodName, float _time, float _repeatRate){
			Run(Repeat(_methodName, _time, _repeatRate), true);
		}

		public void CancelInvoke(){
			Engine.routines.RemoveAll(routine => routine.owner == this && routine.invoke);
		}

		void Run(IEnumerator _body, bool _invoke){
			Routine routine = new Routine { owner = this, body = _body, invoke = _invoke };
			Engine.routines.Add(routine);
			routine.Step();
		}

		IEnumerator Repeat(string _methodName, float _time, float _repeatRate){
			yield return new WaitForSeconds(_time);
			while(true){
				Call(_methodName);
				yield return new WaitForSeconds(_repeatRate);
			}
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float _seconds){
			seconds = _seconds;
		}
	}

	public static class Time {
		public static float time {
			get { return (float)Engine.now; }
		}
	}

	public static class Debug {
		public static void Log(object _message){
			Engine.Print(_message.ToString());
		}
	}

	/// <summary>
	/// Loads a Unity prefab file (YAML) from Resources/ in the build output: the GameObject's m_Name,
	/// and for each MonoBehaviour the script class whose *.cs.meta holds its m_Script guid.
	/// </summary>
	public static class Resources {
		public static Object Load(string _path){
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", _path + ".prefab");
			if(!File.Exists(file)) return null;
			GameObject prefab = null;
			string document = null;
			foreach(string line in File.ReadLines(file)){
				if(line.StartsWith("--- !u!")) document = line.Substring(7, line.IndexOf(' ', 7) - 7);
				else if(document == "1" && line.StartsWith("  m_Name: ")) prefab = new GameObject(line.Substring(10), false);
				else if(document == "114" && line.StartsWith("  m_Script: ")) prefab.AddComponent(Script(Regex.Match(line, "guid: (\\w+)").Groups[1].Value));
			}
			return prefab;
		}

		static Type Script(string _guid){
			foreach(string meta in Directory.GetFiles(AppContext.BaseDirectory, "*.cs.meta")){
				if(!File.ReadAllText(meta).Contains("guid: " + _guid)) continue;
				string className = Path.GetFileName(meta).Replace(".cs.meta", "");
				foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()){
					Type type = assembly.GetType(className);
					if(type != null) return type;
				}
			}
			return null;
		}
	}
}
