/*
 * Blinks four lens sprites and, by CollName, reports entry by a collider tagged MainCar to imt4.
 */
using UnityEngine;

[System.Serializable]
public class StopTruck : MonoBehaviour {
	public int CollName;
	public SceneJuhang imt4;
	public SpriteRenderer Lens_RL;
	public SpriteRenderer Lens_RR;
	public SpriteRenderer Lens_FL;
	public SpriteRenderer Lens_FR;


	public void Start()
	{
		// Both calls share a 0.8 s period offset by 0.4 s: lenses turn off at 0, 0.8 and 1.6 s,
		// and back on at 0.4 and 1.2 s.
		InvokeRepeating("allowlight2", 0.0f, 0.8f);
		InvokeRepeating("allowlight3", 0.4f, 0.8f);
	}
	public void allowlight2()
	{
		Lens_FL.enabled = false;
		Lens_RL.enabled = false;
		Lens_FR.enabled = false;
		Lens_RR.enabled = false;
	}
	public void allowlight3()
	{
		Lens_FL.enabled = true;
		Lens_RL.enabled = true;
		Lens_FR.enabled = true;
		Lens_RR.enabled = true;
	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("MainCar")) {
			// Codes 444 and 333 report 18 and 19; any other CollName does nothing.
			if (CollName == 444) {
				imt4.Gamjum (18);
			}
			if (CollName == 333) {
				imt4.Gamjum (19);
			}
		}
	}
}
