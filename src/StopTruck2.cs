/*
 * Calls imt4.Gamjum(19) when a collider tagged MainCar enters and CollName is 333.
 */
using UnityEngine;

[System.Serializable]
public class StopTruck2 : MonoBehaviour {
	public int CollName;
	public SceneJuhang imt4;
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "MainCar") {	
			if (CollName == 333) {
				imt4.Gamjum (19);
			}
		}
	}
}
