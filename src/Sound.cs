/*
 * Keeps one sound player alive across scene loads. Awake keeps the first instance and destroys
 * later copies. Start then adds a looping music source and a one-shot button source, each played
 * only while its saved preference is 0.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour {
	
	static Sound instance = null;
	
	public AudioClip backGround_Music;
	public AudioClip button_Sound;
	
	AudioSource backGround;
	AudioSource button;
	
	float originalWidth = 1024.0f; 
	float originalHeight = 768.0f;
	Vector3 scale;
	
	public static Sound GetInstance ()
	{
		return instance;
	}
	
	public virtual void  Awake (){
		if(instance != null && instance != this){
			// A duplicate returns before DontDestroyOnLoad, so only the first instance survives
			// scene changes.
			Destroy(this.gameObject);
			return;
		}else{
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}
	public virtual void  Start (){
		Set_BackGround();
		Set_Audio();
	}
	public virtual void  Update (){}

	public virtual void Set_BackGround (){
		// The music source exists only when "Music" is 0 at Start; Play_BackGround and
		// Stop_Background rely on it being set.
		if (PlayerPrefs.GetInt ("Music") == 0)
		{
			backGround = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
			backGround.loop = true;
			backGround.clip = backGround_Music;
			backGround.volume = 1.0f;
			
			if (PlayerPrefs.GetInt("BackSound") == 0){
				backGround.Play();
			}
		}
	}
	
	public virtual void  OnGUI (){
		// Scale maps the 1024 by 768 reference to the screen; for example, 2048 by 1536 gives (2,
		// 2, 1). The saved matrix is put back before OnGUI returns.
		scale.x = Screen.width / originalWidth; 
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
		Matrix4x4 svMat = GUI.matrix; 
	
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale); 
		
		GUI.matrix = svMat; 
	}
	
	public virtual void Play_BackGround (){
			backGround.Play();
	}
	public virtual void Stop_Background(){
			backGround.Stop();
	}
	
	public virtual void Set_Audio (){
		// Added on every Start regardless of preferences; the "FX" value is checked only when
		// Play_FxSound is called.
		button = this.gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		button.loop = false;         
        button.clip = button_Sound;
        button.volume = 1.0f;
	}
	
	public virtual void Play_FxSound(){
		if (PlayerPrefs.GetInt ("FX") == 0){
			button.Play();
		}
	}
}
