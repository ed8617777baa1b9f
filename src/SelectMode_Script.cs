using UnityEngine;

[System.Serializable]
public class SelectMode_Script : MonoBehaviour {
	private float originalWidth=1024;  // define here the original resolution	
	private float originalHeight=768; // you can use any resolution you want
	private Vector3 scale;

	public Texture bgTexture;
	public Texture selectTexture;
	public GUIStyle dayTexture;
	public GUIStyle nightTexture;

	bool night;
	Sound sound;
	public GUIStyle backButton;

	public virtual void Start(){
		sound=(Sound)FindObjectOfType(typeof(Sound));
	}

	public virtual void OnGUI(){
		scale.x=Screen.width/originalWidth; // calculate hor scale
		scale.y=Screen.height/originalHeight; // calculate vert scale
		scale.z=1;
		var svMat=GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix=Matrix4x4.TRS(Vector3.zero,Quaternion.identity,scale);
		// draw your GUI controls here:

		GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight),bgTexture);
		GUI.DrawTexture(new Rect((originalWidth-506)/2,75,526,75),selectTexture);

		if(GUI.Button(new Rect(140,230,335,400),string.Empty,dayTexture)){
			if(PlayerPrefs.GetInt("FX")==0)
				sound.SendMessage("Play_FxSound");
			night=true;
			PlayerPrefs.SetInt("night",0);
			Application.LoadLevel("mission");
		}

		if(GUI.Button(new Rect(originalWidth-460,230,335,400),string.Empty,nightTexture)){
			if(PlayerPrefs.GetInt("FX")==0)
				sound.SendMessage("Play_FxSound");
			night=false;
			PlayerPrefs.SetInt("night",1);
			Application.LoadLevel("mission_N");
		}

		if(GUI.Button(new Rect(10,620,124,95),string.Empty,backButton)){
			if(PlayerPrefs.GetInt("FX")==0)
				sound.SendMessage("Play_FxSound");
			Application.LoadLevel("mission");
		}
		GUI.matrix=svMat; // restore matrix
	}
}
