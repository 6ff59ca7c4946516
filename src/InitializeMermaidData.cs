/*
 * Builds UserPrefs.catData only when it is null: one Cat per Variables.totalCats, with catNo
 * counting from 0 and catUnlocked set true for cat 0. Then it saves.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitializeMermaidData : MonoBehaviour {

	// Use this for initialization

	void Awake()
	{
		if(UserPrefs.catData == null)
		{
			InitailizeCats();
		}
	}

	void InitailizeCats()
	{
		UserPrefs.catData = new List<Cat>();
		
		for ( int i = 0; i < Variables.totalCats;i++)
		{
			Cat playerOneCatData = new Cat();
			playerOneCatData.catNo = i;
			
			if( i == 0)
				playerOneCatData.catUnlocked = true;
			
			UserPrefs.catData.Add(playerOneCatData);
		}
		
		//Save
		UserPrefs.Save();
	}
	
}
