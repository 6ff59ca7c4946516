/*
 * Picks this object's MeshRenderer material from the currShoes value stored in the player's entry
 * of UserPrefs.catData.
 */
using UnityEngine;

public class HairTextureHandler : MonoBehaviour {

	public Material material1;
	public Material material2;
	public Material material3;
	public Material material4;
	public Material material5;
	
	/// <summary>
	/// currShoes values -1, 0, 1, 2 and 3 select material1 through material5 in that order. Any
	/// other value leaves the current material in place. indexOfPlayer must be a valid index into
	/// catData.
	/// </summary>
	public void setHairTexture(int indexOfPlayer)
	{
		MeshRenderer mesRend =GetComponent<MeshRenderer>();

		if (UserPrefs.catData[indexOfPlayer].currShoes == -1) 
		{
			mesRend.material = material1;
		} 
		else if (UserPrefs.catData[indexOfPlayer].currShoes == 0) 
		{
			mesRend.material = material2;
			
		} 
		else if (UserPrefs.catData[indexOfPlayer].currShoes == 1) 
		{
			mesRend.material = material3;
		
		} 
		else if (UserPrefs.catData[indexOfPlayer].currShoes == 2) 
		{
			mesRend.material = material4;

		} 
		else if (UserPrefs.catData[indexOfPlayer].currShoes == 3) 
		{
			mesRend.material = material5;

		} 
	}
}
