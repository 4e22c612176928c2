/*
 * On Awake, gives the first child a Resources tiger texture picked by StaticVariables.TigerID; IDs
 * other than 1 and 2 change nothing.
 */
using UnityEngine;
public class TigerTexture : MonoBehaviour
{
	void Awake()
	{
		GameObject Tiger=transform.GetChild(0).gameObject;
		if(StaticVariables.TigerID==1)
		{
			Tiger.transform.renderer.material.mainTexture=(Texture)Resources.Load("bengal_tiger",typeof(Texture));
		}
		if(StaticVariables.TigerID==2)
		{
			Tiger.transform.renderer.material.mainTexture=(Texture)Resources.Load("bengal_tiger white",typeof(Texture));
		}
	}
}
