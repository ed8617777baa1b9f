/*
 * Shows exactly one level object from Level_Mission_01 based on the saved "SelectLevel" value and
 * hides the rest. Start clears IsInstantiated and calls Handle_Level01 once. For a value from 1 to
 * 10, the method walks all ten slots, activating the slot at that value minus one and deactivating
 * every other. All ten branches run the same loop, so the value alone decides the result. Any
 * other value leaves every object as it was, including the 0 that PlayerPrefs returns for a key
 * never saved.
 */
using UnityEngine;

[System.Serializable]
public class Level_Handler : MonoBehaviour {
	
	public GameObject[] Level_Mission_01;
	/// <summary>
	/// Guards the loop in every branch. Start sets it false before the call, and each branch sets
	/// it false again afterwards, so the loop runs on each call.
	/// </summary>
	public bool IsInstantiated;
	/// <summary>
	/// Number of slots the loop visits. Level_Mission_01 must hold at least this many objects, or
	/// the deactivation step indexes past its end.
	/// </summary>
	int TotalLevels = 10;
	/// <summary>
	/// Loop counter shared by all branches and kept as a field. It holds TotalLevels plus one after
	/// any loop finishes.
	/// </summary>
	int level;
	
	public virtual void  Start (){
		IsInstantiated = false;
		Handle_Level01 ();
	}
	public virtual void  Handle_Level01 (){
		// Read once here to pick the branch; the loop reads the key again on every pass.
		int selectedLevel = (PlayerPrefs.GetInt ("SelectLevel"));
		
		if (selectedLevel == 1){
			if (!IsInstantiated){
				// Levels are 1-based and slots are 0-based. With SelectLevel 3, pass 3 activates
				// slot 2, while passes 1, 2 and 4 to 10 deactivate slots 0, 1 and 3 to 9.
				for(level = 1; level<=TotalLevels; level++){
					if((PlayerPrefs.GetInt("SelectLevel")) == level){
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}else{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if (selectedLevel == 2)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level <= TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level){
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}
					else
					{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if(selectedLevel == 3)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level)
					{
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}
					else
					{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if(selectedLevel == 4)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level)
					{
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}
					else
					{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if (selectedLevel == 5)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level){
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}else{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if (selectedLevel == 6)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level){
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}else{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if (selectedLevel == 7)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level)
					{
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}
					else
					{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if (selectedLevel == 8)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level)
					{
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}
					else
					{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if (selectedLevel == 9)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level)
					{
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}
					else
					{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
		
		else if (selectedLevel == 10)
		{
			if (!IsInstantiated)
			{
				for(level = 1; level<=TotalLevels; level++)
				{
					if((PlayerPrefs.GetInt("SelectLevel")) == level)
					{
						Level_Mission_01[(PlayerPrefs.GetInt("SelectLevel"))-1].SetActive(true);
					}
					else
					{
						Level_Mission_01[level-1].SetActive(false);
					}
				}
				IsInstantiated = false;
			}
		}
	}
}
