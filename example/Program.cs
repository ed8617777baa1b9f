// The engine's part: builds the objects each scene would hold, calls the scripts as Unity does and
// prints what happens. Usage: X Y [Key=Value ...], X Y being the click on a 2048x1536 screen.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class Program {
	static void Main (string[] args){
		Screen.width = 2048;
		Screen.height = 1536;
		// Arguments after the click are Key=Value pairs saved as ints before any scene loads, so
		// scripts see them in Awake and Start; "FX=1" stores 1 under FX.
		foreach (string[] pair in args.Skip(2).Select(arg => arg.Split('=')))
			PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));

		List<MonoBehaviour> scripts = NewScene();
		SelectMode_Script mode = Add<SelectMode_Script>(scripts);
		mode.bgTexture = new Texture { name = "bgTexture" };
		mode.selectTexture = new Texture { name = "selectTexture" };
		mode.dayTexture = new GUIStyle { name = "dayTexture" };
		mode.nightTexture = new GUIStyle { name = "nightTexture" };
		mode.backButton = new GUIStyle { name = "backButton" };
		LoadScene(scripts);
		// The click lasts this one frame: it is cleared right after, so every button in the second
		// scene's frames returns false.
		Input.click = new Vector3(float.Parse(args[0]), float.Parse(args[1]), 0);
		Frame();
		Input.click = null;
		PrintAudio();
		System.Console.WriteLine("night: " + PlayerPrefs.GetInt("night"));
		System.Console.WriteLine("level loaded: " + (Application.loadedLevelName ?? "none"));
		// When no script called LoadLevel during that frame, the run ends without a second scene.
		if (Application.loadedLevelName == null)
			return;

		scripts = NewScene();
		Level_Handler levels = Add<Level_Handler>(scripts);
		levels.Level_Mission_01 = Enumerable.Range(1, 10).Select(i => new GameObject("Mission " + i)).ToArray();
		Add<MissionHandler>(scripts);
		cameraMovement camera = Add<cameraMovement>(scripts);
		mobilebuttons mobile = Add<mobilebuttons>(scripts);
		LoadScene(scripts);
		// Main is none of the messages LoadScene or Frame send, so it is called once by hand.
		mobile.Main();
		for (int frame = 0; frame < 10; frame++)
			Frame();
		System.Console.WriteLine("Sound objects alive: " + Object.FindObjectsOfType(typeof(Sound)).Length);
		PrintAudio();
		System.Console.WriteLine("Level_Mission_01 active: " + string.Join(" ", Enumerable.Range(0, 10).Where(i => levels.Level_Mission_01[i].activeSelf)));
		System.Console.WriteLine("camera Y: " + camera.transform.eulerAngles.y);
		System.Console.WriteLine("multi-touch: " + Input.multiTouchEnabled);
	}

	// Each script gets a game object of its own, so SendMessage reaches that script alone.
	static T Add<T> (List<MonoBehaviour> scripts) where T : MonoBehaviour {
		T script = (T)new GameObject(typeof(T).Name).AddComponent(typeof(T));
		scripts.Add(script);
		return script;
	}

	// Both scenes hold a Sound object, so each scene's scripts start with one.
	static List<MonoBehaviour> NewScene (){
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		Sound sound = Add<Sound>(scripts);
		sound.backGround_Music = new AudioClip { name = "backGround_Music" };
		sound.button_Sound = new AudioClip { name = "button_Sound" };
		return scripts;
	}

	static void LoadScene (List<MonoBehaviour> scripts){
		// All scripts get Awake before any gets Start, and Start goes only to this scene's scripts
		// whose object is still in the scene and active, so one that Awake destroyed or hid is
		// skipped.
		scripts.ForEach(script => script.SendMessage("Awake"));
		foreach (MonoBehaviour script in scripts.Intersect(Object.FindObjectsOfType(typeof(MonoBehaviour))))
			script.SendMessage("Start");
	}

	static void Frame (){
		// Taken once before any Update, so each script active at the frame's start gets Update and
		// then, after all Updates, OnGUI, even if it is removed meanwhile.
		Object[] live = Object.FindObjectsOfType(typeof(MonoBehaviour));
		foreach (MonoBehaviour script in live)
			script.SendMessage("Update");
		foreach (MonoBehaviour script in live)
			script.SendMessage("OnGUI");
	}

	static void PrintAudio (){
		foreach (AudioSource source in Object.FindObjectsOfType(typeof(AudioSource)))
			System.Console.WriteLine(source.clip.name + " playing: " + source.isPlaying);
	}
}
