/*
 * Reads the saved "SelectMission" value once at Start and logs a message for missions 1 to 4; any
 * other value, including an unset key's 0, logs nothing.
 */
using UnityEngine;

[System.Serializable]
public class MissionHandler : MonoBehaviour {
	
	GameObject player;
	GameObject actionCamera;
	public GameObject[] spawn;
	
	public virtual void  Start (){
		Handle_Levels();
	}
	public virtual void  Handle_Levels (){
		int mission = (PlayerPrefs.GetInt("SelectMission"));
		if (mission == 1){
			Debug.Log("Mission 1");
		}
		else if (mission == 2){
			Debug.Log("Mission 2");
		}
		else if (mission == 3){
			Debug.Log("Mission 3");
		}
		else if (mission == 4){
			Debug.Log("Mission 4");
		}
	}
}
