/*
 * Runs a car showroom in which one car from sportsCars is shown at a time, the arrow handlers
 * switch between cars, and changeColor tints the shown car. Start restores the saved car and
 * colour from PlayerPrefs and ends in the menu state via CarSok. Selecting moves through
 * CarSelect, CamFade and CamFade2, each step a second apart, which hand the camera from
 * cameramovetest to mouseorbit. Confirming moves through CarSelectok, CarSok and CarSok2, which
 * save the choice and hand the camera back. Every handler branches on the shared index, and Update
 * redraws the three lock buttons each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DemoManager : MonoBehaviour {

	int colorNum;

	public GameObject BG;

	public GameObject Stage;

	public Renderer FerrariMat;
	public Renderer FerrariMat1;
	public Renderer FerrariMat2;

	public Material FerrariRed;
	public Material FerrariWhite;

	/// <summary>
	/// Read from the "FreeJuhang1" key in Start; when it is 1, reaching car 10 with the arrow
	/// buttons stores 1 under the key that Start reads into FerrariCol.
	/// </summary>
	public int FreeJuhangvar1;

	public MouseOrbit MouseOrbit;

	public AudioSource ButtonSound;

	public GameObject FirstFade;

	/// <summary>
	/// One object per car, with only the entry at index active. Paintable cars need a "body" child,
	/// and car 10 also needs "Door_L" and "Door_R" children, because changeColor looks these up by
	/// name.
	/// </summary>
	public GameObject[] sportsCars;

	/// <summary>
	/// The car currently shown. The arrow handlers wrap it within 0 to Length-1, and Update,
	/// changeColor, CamFade2, CarSelectok and CarSok all choose their branch from it.
	/// </summary>
	public int index;

	/// <summary>
	/// The colorButtons index last picked; savecardata stores it under "carcolnum", and CarSelectok
	/// overwrites it with Collorno2 before saving.
	/// </summary>
	public int Collorno;
	public int Collorno2;

	public GameObject maincamera;
	/// <summary>
	/// Captured once in Start, before anything moves the camera, so that CamFade and CarSok can
	/// both return to the same starting view.
	/// </summary>
	Quaternion CamRot;
	Vector3 CamPos;

	public GameObject DriverLicense1;
	public GameObject DriverLicense2;

	public GameObject GameName;

	public GameObject mainmenu;
	public GameObject colormenu;

	public GameObject CarSelectOkBtn;

	public GameObject OpenDoorBtn;
	public GameObject OpenDoorBtnLafe;

	public GameObject SpoilerBtn;

	public GameObject LaferrariSpoilerBtn;

	public GameObject changebutton;

	public GameObject FadeShowAni;

	public GameObject Carok;

	public GameObject GiftCarText;
	public GameObject Ginung;

	public GameObject Juhang;




	public cameraMoveTest cameramovetest;

	public MouseOrbit mouseorbit;

	/// <summary>
	/// The button Image colours are the only source of paint; changeColor uses its argument as an
	/// index into this array, except that car 10 uses entry 9 for its alternate finish.
	/// </summary>
	public Image[] colorButtons;

	/// <summary>
	/// Degrees per frame around the manager's up axis, with no Time.deltaTime scaling: 0.05 at 60
	/// fps turns the car about 3 degrees per second. CamFade sets it and CarSok zeroes it.
	/// </summary>
	public float rotationSpeed;
	bool toggle;

	/// <summary>
	/// The arrow handlers copy the outgoing car's rotation onto the incoming car so the view does
	/// not jump. FirstCarRot holds the rotation the saved car had at Start, and CarSok restores it.
	/// </summary>
	Quaternion lastCarRot;
	Quaternion FirstCarRot;

	/// <summary>
	/// Start copies PlayerPrefs values into these; a missing key reads as 0, so a fresh install
	/// shows car 0 with colour 0.
	/// </summary>
	int SaveData;
	int SaveData2;
	int FerrariCol;

	/// <summary>
	/// Compared with the fixed values 7, 8 and 9 when cars 10, 11 and 12 are reached.
	/// </summary>
	int GiftData;
	int GiftData2;
	int GiftData3;

	/// <summary>
	/// Keeps the screen from dimming and requests 1280x720 full screen before any Start runs.
	/// </summary>
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.SetResolution (1280, 720, true);
	}
	/// <summary>
	/// Shows the intro objects, hides every car, and captures the camera pose before CarSok later
	/// resets to it. It then reads all saved keys, shows and paints the saved car, and finally
	/// calls CarSok directly so the scene opens in menu mode.
	/// </summary>
	void Start () {


		BG.SetActive (true);

		logo.SetActive (true);

		FirstFade.SetActive (true);

		for (int i = 0; i < sportsCars.Length; i++) {
			sportsCars[i].SetActive (false);
		}

		CamPos = maincamera.transform.position;
		CamRot = maincamera.transform.rotation;


		SaveData = PlayerPrefs.GetInt ("carnum");
		SaveData2 = PlayerPrefs.GetInt ("carcolnum");
		FerrariCol = PlayerPrefs.GetInt ("FerrariCol");

		GiftData = PlayerPrefs.GetInt ("CarGift");
		GiftData2 = PlayerPrefs.GetInt ("CarGift2");
		GiftData3 = PlayerPrefs.GetInt ("CarGift3");

		FreeJuhangvar1 = PlayerPrefs.GetInt ("FreeJuhang1");

		// The saved index is used without a range check, so "carnum" must stay below
		// sportsCars.Length.
		sportsCars[SaveData].SetActive (true);
		// Cars 1, 2, 3, 6, 7, 9 and 12 keep their modelled colour; the arrow handlers and
		// changeColor use the same list without 12.
		if (SaveData != 1 && SaveData != 2 && SaveData != 3 && SaveData != 6 && SaveData != 7 && SaveData != 9 && SaveData != 12 ) {
			if (SaveData == 10) {
				// A value of 1, written by changeColor(8) or by reaching car 10 with the gift or
				// free flag set, gives the three extra renderers the first material and tints the
				// body and doors with colorButtons[9].
				if (FerrariCol == 1) {
					FerrariMat.material = FerrariRed;
					FerrariMat1.material = FerrariRed;
					FerrariMat2.material = FerrariRed;

					sportsCars [SaveData].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [9].color;
					sportsCars [SaveData].transform.Find ("Door_L").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [9].color;
					sportsCars [SaveData].transform.Find ("Door_R").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [9].color;
				} else {
					FerrariMat.material = FerrariWhite;
					FerrariMat1.material = FerrariWhite;
					FerrariMat2.material = FerrariWhite;

					sportsCars [SaveData].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [SaveData2].color;
					sportsCars [SaveData].transform.Find ("Door_L").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [SaveData2].color;
					sportsCars [SaveData].transform.Find ("Door_R").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [SaveData2].color;
				}
			} else if (SaveData == 11) {
				sportsCars [SaveData].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [SaveData2].color;
				sportsCars [SaveData].transform.Find ("LaFeDoorL/Door_L").GetComponent<MeshRenderer> ().materials [1].color = colorButtons [SaveData2].color;
				sportsCars [SaveData].transform.Find ("LaFeDoorR/Door_R").GetComponent<MeshRenderer> ().materials [1].color = colorButtons [SaveData2].color;
				sportsCars [SaveData].transform.Find ("Laferrari_Spoiler").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [SaveData2].color;
			} else if (SaveData == 12) {
				
				Ginung.SetActive (false);
				Juhang.SetActive (false);

			} else {
				sportsCars [SaveData].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [SaveData2].color;

			}
			
		}

		// Captured after the saved car is shown, so CarSok can later return that car to its
		// starting rotation.
		FirstCarRot = sportsCars[SaveData].transform.rotation;
		index = SaveData;

		Collorno = SaveData2;

		if (SaveData != 12) {
		
			Ginung.SetActive (true);
			Juhang.SetActive (true);

		}
		CarSok ();
	}

	/// <summary>
	/// True while the "CarC" key is 0 or missing; assigning false stores 1, and that value persists
	/// across sessions.
	/// </summary>
	bool c { get {return (PlayerPrefs.GetInt("CarC", 0) == 0) ? true : false;} set {PlayerPrefs.SetInt("CarC", (value ? 0 : 1));}}



	/// <summary>
	/// Spins the shown car only while InputHelper reports no touches, so touch input is not fought
	/// by the auto-rotation. It then sets every lock button each frame: car 3 uses LockBtn[2] with
	/// c, car 5 uses LockBtn[0] with a, car 7 uses LockBtn[1] with b, and any other car hides all
	/// three.
	/// </summary>
	void Update () {

		if (InputHelper.touchCount == 0) {
			sportsCars[index].transform.Rotate(transform.up * rotationSpeed);
		}

		if (index == 3) {
			if (c) {
				LockBtn [0].SetActive (false);
				LockBtn [1].SetActive (false);
				LockBtn [2].SetActive (true);
			} else {
				LockBtn [0].SetActive (false);
				LockBtn [1].SetActive (false);
				LockBtn [2].SetActive (false);
			}
		} else if (index == 5) {

			if (a) {
				LockBtn [0].SetActive (true);
				LockBtn [1].SetActive (false);
				LockBtn [2].SetActive (false);
			} else {
				LockBtn [0].SetActive (false);
				LockBtn [1].SetActive (false);
				LockBtn [2].SetActive (false);
			}

		} else if (index == 7) {

			if (b) {
				LockBtn [0].SetActive (false);
				LockBtn [1].SetActive (true);
				LockBtn [2].SetActive (false);
			} else {
				LockBtn [0].SetActive (false);
				LockBtn [1].SetActive (false);
				LockBtn [2].SetActive (false);
			}


		} else {
			LockBtn [0].SetActive (false);
			LockBtn [1].SetActive (false);
			LockBtn [2].SetActive (false);
		}
	}
			
	/// <summary>
	/// True while "CarA" is 0 or missing; CarOneBack sets it false, which keeps car 5's lock hidden
	/// from then on.
	/// </summary>
	bool a { 
		get {
			return (PlayerPrefs.GetInt ("CarA", 0) == 0) ? true : false;
		} set {
			PlayerPrefs.SetInt ("CarA", (value ? 0 : 1));
		}
	}
	bool b { get {return (PlayerPrefs.GetInt("CarB", 0) == 0) ? true : false;} set {PlayerPrefs.SetInt("CarB", (value ? 0 : 1));}}

	/// <summary>
	/// Hides the current car, advances index with wrap-around, and gives the new car the old car's
	/// rotation before setting the buttons for it. For example, with 13 cars index 12 wraps to 0,
	/// while index 4 becomes 5 and takes the last branch.
	/// </summary>
	public void showNextCar(){

		ADManger.Instance.BtnClick ("jishucar");

		GiftCarText.SetActive (false);
		ButtonSound.Play ();
		lastCarRot = sportsCars[index].transform.rotation;
		sportsCars[index].SetActive(false);
		
		// The wrap branch sets the buttons for index 0 directly instead of going through the
		// per-index branches below.
		if(index >= sportsCars.Length-1){
			index = 0;
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;
			colormenu.SetActive (true);
			CarSelectOkBtn.SetActive (true);
			OpenDoorBtn.SetActive (false);
			SpoilerBtn.SetActive (false);
			LaferrariSpoilerBtn.SetActive (false);
			OpenDoorBtnLafe.SetActive (false);

		}else{
			index++;
			Debug.Log (index);
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;

			if (index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9 ) {

				colormenu.SetActive (false);
				CarSelectOkBtn.SetActive (true);
				OpenDoorBtn.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);

			} else if (index == 10) {

				colormenu.SetActive (true);
				SpoilerBtn.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);

				// Writing the key here means a later Start restores car 10's alternate finish even
				// if changeColor was never called.
				if (GiftData == 7 || FreeJuhangvar1 == 1) {

					CarSelectOkBtn.SetActive (true);
					PlayerPrefs.SetInt ("FerrariCol", 1);
				} else {

					CarSelectOkBtn.SetActive (true);
				}

				OpenDoorBtn.SetActive (true);
				OpenDoorBtnLafe.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);
			} else if (index == 11) {

				OpenDoorBtnLafe.SetActive (true);
				LaferrariSpoilerBtn.SetActive (true);
				OpenDoorBtn.SetActive (false);
				if (GiftData2 == 8) {

					CarSelectOkBtn.SetActive (true);




				} else {

					CarSelectOkBtn.SetActive (true);
				}


			} else if (index == 12) {

				colormenu.SetActive (false);
				OpenDoorBtnLafe.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);
				OpenDoorBtn.SetActive (false);

				// The gift text stays visible on car 12 until the "CarGift3" key holds 9.
				if (GiftData3 == 9) {

					CarSelectOkBtn.SetActive (true);
					GiftCarText.SetActive (false);

				} else {

					GiftCarText.SetActive (true);
					CarSelectOkBtn.SetActive (true);

				}

			} else {

				colormenu.SetActive (true);
				CarSelectOkBtn.SetActive (true);
				OpenDoorBtn.SetActive (false);
				SpoilerBtn.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);

			}


			// Car 2 is viewed from distance 8 and every other car from 4.5; CamFade2 and
			// showPreviousCar apply the same rule.
			if (index == 2) {
			

				MouseOrbit.distance = 8;

			} else {
				MouseOrbit.distance = 4.5f;

			}


			
			if (index == 3) {
				
				SpoilerBtn.SetActive (true);
			} else {
				
				SpoilerBtn.SetActive (false);
			}

		}
	}

	/// <summary>
	/// Mirrors showNextCar: index 0 wraps to the last entry, and that branch applies car 12's
	/// gift-text rule, which matches index 12 only when the array holds 13 cars.
	/// </summary>
	public void showPreviousCar(){

		ADManger.Instance.BtnClick ("jishucar");

		GiftCarText.SetActive (false);
		
		ButtonSound.Play();
		lastCarRot = sportsCars[index].transform.rotation;
		sportsCars[index].SetActive(false);
		
		
		if(index <= 0){
			index = sportsCars.Length-1;
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;
			colormenu.SetActive (false);


			if (GiftData3 == 9) {

				CarSelectOkBtn.SetActive (true);
				GiftCarText.SetActive (false);

			} else {

				GiftCarText.SetActive (true);
				CarSelectOkBtn.SetActive (true);

			}
			OpenDoorBtnLafe.SetActive (false);

			LaferrariSpoilerBtn.SetActive (false);


		}else{
			index--;
			sportsCars[index].SetActive(true);
			sportsCars[index].transform.rotation = lastCarRot;

			GiftCarText.SetActive (false);

			if (index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9) {

				colormenu.SetActive (false);
				CarSelectOkBtn.SetActive (true);
				OpenDoorBtn.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);

			} else if (index == 10) {

				colormenu.SetActive (true);

				if (GiftData == 7 || FreeJuhangvar1 == 1) {

					CarSelectOkBtn.SetActive (true);
					PlayerPrefs.SetInt ("FerrariCol", 1);
				} else {

					CarSelectOkBtn.SetActive (true);
				}

				OpenDoorBtn.SetActive (true);
				OpenDoorBtnLafe.SetActive (false);

				LaferrariSpoilerBtn.SetActive (false);

			} else if (index == 11) {

				colormenu.SetActive (true);

				OpenDoorBtnLafe.SetActive (true);
				OpenDoorBtn.SetActive (false);

				LaferrariSpoilerBtn.SetActive (true);

				if (GiftData2 == 8) {

					CarSelectOkBtn.SetActive (true);




				} else {

					CarSelectOkBtn.SetActive (true);
				}




			} else if (index == 12) {

				colormenu.SetActive (false);
				OpenDoorBtnLafe.SetActive (false);
				OpenDoorBtn.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);

				if (GiftData3 == 9) {

					CarSelectOkBtn.SetActive (true);
					GiftCarText.SetActive (false);

				} else {

					GiftCarText.SetActive (true);
					CarSelectOkBtn.SetActive (true);

				}

			} else {

				colormenu.SetActive (true);
				CarSelectOkBtn.SetActive (true);
				OpenDoorBtn.SetActive (false);
				OpenDoorBtnLafe.SetActive (false);
				LaferrariSpoilerBtn.SetActive (false);

			}


			if (index == 2) {


				MouseOrbit.distance = 8;

			} else {
				MouseOrbit.distance = 4.5f;

			}


			if (index == 3) {

				SpoilerBtn.SetActive (true);
			} else {

				SpoilerBtn.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Records no as the chosen colour and logs the click through ADManger, then tints the shown
	/// car unless it is one of the fixed-colour indices. Collorno still changes for those cars. For
	/// example, changeColor(8) on car 10 uses colorButtons[9] and stores 1, while on car 0 it uses
	/// colorButtons[8].
	/// </summary>
	public void changeColor (int no) {
		ButtonSound.Play();
		Collorno = no;

		ADManger.Instance.BtnClick ("CountColor");

		if (index != 1 && index != 2 && index != 3 && index != 6 && index != 7 && index != 9 ) {

			if (index == 10) {

				// Option 8 on car 10 selects the alternate finish; any other option restores the
				// second material and stores 0, so Start repaints the same way.
				if (no == 8) {

					FerrariMat.material = FerrariRed;
					FerrariMat1.material = FerrariRed;
					FerrariMat2.material = FerrariRed;

					sportsCars [index].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [9].color;
					sportsCars [index].transform.Find ("Door_L").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [9].color;
					sportsCars [index].transform.Find ("Door_R").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [9].color;

					PlayerPrefs.SetInt ("FerrariCol", 1);

				} else {

					FerrariMat.material = FerrariWhite;
					FerrariMat1.material = FerrariWhite;
					FerrariMat2.material = FerrariWhite;

					sportsCars [index].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [no].color;
					sportsCars [index].transform.Find ("Door_L").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [no].color;
					sportsCars [index].transform.Find ("Door_R").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [no].color;

					PlayerPrefs.SetInt ("FerrariCol", 0);
				}
			} else if (index == 11) {


				sportsCars [index].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [no].color;
				sportsCars [index].transform.Find ("LaFeDoorL/Door_L").GetComponent<MeshRenderer> ().materials [1].color = colorButtons [no].color;
				sportsCars [index].transform.Find ("LaFeDoorR/Door_R").GetComponent<MeshRenderer> ().materials [1].color = colorButtons [no].color;
				sportsCars [index].transform.Find ("Laferrari_Spoiler").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [no].color;



			} else {


				sportsCars [index].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color = colorButtons [no].color;

			}

		}
	}
	/// <summary>
	/// Starts viewing mode by hiding the backdrop and logo, showing the stage and the fade object,
	/// then scheduling CamFade one second later.
	/// </summary>
	public void CarSelect(){


	BG.SetActive(false);

	logo.SetActive (false);

	Stage.SetActive (true);

        ButtonSound.Play();


		FadeShowAni.SetActive (true);

	Invoke ("CamFade", 1.0f);
	
	


	}

	public void YoutubeGo() {

		ButtonSound.Play();

	}
		

	/// <summary>
	/// Stops cameramovetest's coroutines before disabling it, because disabling a MonoBehaviour
	/// does not stop its running coroutines and one could move the camera after the pose reset
	/// below. It then gives control to mouseorbit and schedules CamFade2.
	/// </summary>
	void CamFade(){

		// Turned 90 degrees about local Y here; CarSok2 turns them back to 0.
		DriverLicense1.transform.localRotation = Quaternion.Euler (0, 90, 0);
		DriverLicense2.transform.localRotation = Quaternion.Euler (0, 90, 0);



		cameramovetest.StopAllCoroutines ();

		maincamera.transform.position = CamPos;
		maincamera.transform.rotation = CamRot;

		cameramovetest.enabled = false;

		mouseorbit.enabled = true;

		mainmenu.SetActive (false);

		changebutton.SetActive (true);

		Carok.SetActive (true);

		GameName.SetActive (false);

		Invoke ("CamFade2", 1.0f);	

		rotationSpeed = 0.0500f;


	}

	/// <summary>
	/// Hides the fade object and applies the same per-index button, distance and spoiler rules as
	/// the arrow handlers, so the view matches whichever car was shown when selection began.
	/// </summary>
	void CamFade2(){

		FadeShowAni.SetActive (false);

		if (index == 1 || index == 2 || index == 3 || index == 6 || index == 7 || index == 9) {

			colormenu.SetActive (false);
			CarSelectOkBtn.SetActive (true);
			OpenDoorBtn.SetActive (false);
			LaferrariSpoilerBtn.SetActive (false);

		} else if (index == 10) {


			colormenu.SetActive (true);

			if (GiftData == 7 || FreeJuhangvar1 == 1) {

				CarSelectOkBtn.SetActive (true);



			} else {

				CarSelectOkBtn.SetActive (true);
			}



			OpenDoorBtn.SetActive (true);
			LaferrariSpoilerBtn.SetActive (false);
		} else if (index == 11) {

			OpenDoorBtnLafe.SetActive (true);
			colormenu.SetActive (true);
			LaferrariSpoilerBtn.SetActive (true);
			if (GiftData2 == 8) {

				CarSelectOkBtn.SetActive (true);




			} else {

				CarSelectOkBtn.SetActive (true);
			}
			

		} else if (index == 12) {

			OpenDoorBtnLafe.SetActive (false);
			colormenu.SetActive (false);
			LaferrariSpoilerBtn.SetActive (false);

			if (GiftData3 == 9) {

				CarSelectOkBtn.SetActive (true);
				GiftCarText.SetActive (false);

			} else {

				GiftCarText.SetActive (true);
				CarSelectOkBtn.SetActive (true);

			}

		} else {

			colormenu.SetActive (true);
			CarSelectOkBtn.SetActive (true);
			OpenDoorBtn.SetActive (false);
			OpenDoorBtnLafe.SetActive (false);
			LaferrariSpoilerBtn.SetActive (false);
		}

		if (index == 2) {


			MouseOrbit.distance = 8;

		} else {
			MouseOrbit.distance = 4.5f;

		}


		if (index == 3) {

			SpoilerBtn.SetActive (true);
		} else {

			SpoilerBtn.SetActive (false);
		}




	}

	/// <summary>
	/// Works out the colour index from the body material's green channel, since a tinted material
	/// keeps no button number. Each band is one thousandth wide, and entries 8 and 9 must match 0
	/// and 1 exactly. For example, a green of 0.8235 gives 0. If no band matches, or the car is in
	/// the skipped list, Collorno2 keeps its earlier value, and that value is still saved.
	/// </summary>
	public void CarSelectok(){

		BG.SetActive (true);

		logo.SetActive (false);

		Stage.SetActive (true);

		ButtonSound.Play();

		if (index != 1 && index != 2 && index != 3 && index != 6 && index != 7 && index != 9 && index != 12) {

		float bodyGreen = sportsCars [index].transform.Find ("body").GetComponent<MeshRenderer> ().materials [0].color.g;

			if (bodyGreen > 0.823 && bodyGreen < 0.824 ) {

				Collorno2 = 0;

		} else if ( bodyGreen > 0.141 && bodyGreen < 0.142) {

				Collorno2 = 1;

		} else if ( bodyGreen > 0.725 && bodyGreen < 0.726) {

				Collorno2 = 2;

		} else if ( bodyGreen > 0.392 && bodyGreen < 0.393) {

				Collorno2 = 3;

		} else if ( bodyGreen > 0.073 && bodyGreen < 0.074) {

				Collorno2 = 4;

		} else if ( bodyGreen > 0.145 && bodyGreen < 0.146) {

				Collorno2 = 5;

		} else if ( bodyGreen > 0.615 && bodyGreen < 0.616) {

				Collorno2 = 6;

		} else if ( bodyGreen > 0.156 && bodyGreen < 0.157) {

				Collorno2 = 7;

		} else if ( bodyGreen == 0) {

				Collorno2 = 8;

		}else if ( bodyGreen == 1) {

				Collorno2 = 9;

		} 
		
}
		// Set before savecardata so the saved colour is the one just derived.
		Collorno = Collorno2;

		FadeShowAni.SetActive (true);

		savecardata ();

		Invoke ("CarSok", 1.0f);

		colormenu.SetActive (false);

		CarSelectOkBtn.SetActive (false);

		OpenDoorBtn.SetActive (false);
		OpenDoorBtnLafe.SetActive (false);

		SpoilerBtn.SetActive (false);
		LaferrariSpoilerBtn.SetActive (false);

		GiftCarText.SetActive (false);
	}

	/// <summary>
	/// Returns to menu mode: resets the camera and car rotation, gives control back to
	/// cameramovetest, and stops auto-rotation. It also runs from Start, so CarSok2 fires one
	/// second after launch as well.
	/// </summary>
	void CarSok(){

		maincamera.transform.position = CamPos;
		maincamera.transform.rotation = CamRot;

		sportsCars[index].transform.rotation = FirstCarRot;

		mouseorbit.enabled = false;

		cameramovetest.enabled = true;

		mainmenu.SetActive (true);

		GameName.SetActive (true);

		if (index == 12) {
		
			Ginung.SetActive (false);
			Juhang.SetActive (false);

		} else {
			Ginung.SetActive (true);
			Juhang.SetActive (true);

		}


		changebutton.SetActive (false);

		Carok.SetActive (false);

		Invoke ("CarSok2", 1.0f);	

		rotationSpeed = 0;
		SpoilerBtn.SetActive (false);

		LaferrariSpoilerBtn.SetActive (false);
		GiftCarText.SetActive (false);
	}
	void CarSok2(){

		DriverLicense1.transform.localRotation = Quaternion.Euler (0, 0, 0);
		DriverLicense2.transform.localRotation = Quaternion.Euler (0, 0, 0);

		FadeShowAni.SetActive (false);

	}

	/// <summary>
	/// Writes the two keys that Start reads back to choose and paint the car.
	/// </summary>
	public void savecardata(){

		PlayerPrefs.SetInt("carnum", index);
		PlayerPrefs.SetInt("carcolnum", Collorno);

	}

	/// <summary>
	/// Asks ADManger to show a reward, passing the callback name "CarOneBack", the component name
	/// and this gameObject; the unlock itself happens only in CarOneBack.
	/// </summary>
	public void CarOne () {

		print ("----解锁----");

		ADManger.Instance. ShowReward ("CarOneBack", "DemoManager", gameObject, null);

	}

	/// <summary>
	/// Hides car 5's lock at once; setting a to false stores 1 under "CarA", so Update keeps the
	/// lock hidden.
	/// </summary>
	public void CarOneBack () {

		LockBtn [0].SetActive (false);

		a = false;

	}

	public void CarTwo () {

		print ("----解锁----");

		ADManger.Instance. ShowReward ("CarTwoBack", "DemoManager", gameObject, null);

	}

	/// <summary>
	/// Same as CarOneBack for car 7, LockBtn[1] and the "CarB" key.
	/// </summary>
	public void CarTwoBack () {

		LockBtn [1].SetActive (false);

		b = false;

	}

	public void CarThree () {

		print ("----解锁----");

		ADManger.Instance. ShowReward ("CarThreeBack", "DemoManager", gameObject, null);

	}

	/// <summary>
	/// Same as CarOneBack for car 3, LockBtn[2] and the "CarC" key.
	/// </summary>
	public void CarThreeBack () {

		LockBtn [2].SetActive (false);

		c = false;

	}

	/// <summary>
	/// Needs at least three entries, because Update indexes 0 to 2 every frame.
	/// </summary>
	public GameObject[] LockBtn;

	public float colvalue;

	/// <summary>
	/// Shown by Start and hidden by both CarSelect and CarSelectok.
	/// </summary>
	public GameObject logo;
}
