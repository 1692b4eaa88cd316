/*
 * Checks signal state each time a collider enters or leaves this trigger zone and reports results
 * through imt4. OnTriggerEnter reads imtS.vPos and stores InColl in imt4.GvarIn when the value
 * matches the zone's target. It then compares OutColl with the GvarIn left by earlier zones to set
 * imt4.GvarOut, and otherwise calls imt4.Gamjum with a code. OnTriggerExit repeats the signal
 * tests with code 47.
 */
using UnityEngine;

[System.Serializable]
public class StopLinecolliderIlban: MonoBehaviour
{
	/// <summary>
	/// Entry zone code set in the Inspector: 11-14, 21-23, 31-34 and 41-43 get signal tests, and
	/// 1-4 get the vPos 0 test.
	/// </summary>
	public int InColl;
	public int OutColl;
	/// <summary>
	/// Both fields are overwritten from imtS.vPos on every trigger event, so values typed in the
	/// Inspector are not kept.
	/// </summary>
	public float StopLineY;
	public float StopLineX;
	public SceneJuhang imt4;
	public GearSwich imt3;
	public SignLightAniILBAN imtS;
	public void OnTriggerExit (Collider other)
	{
		StopLineY = imtS.vPos;
		StopLineX = imtS.vPos;
		// Exit reports only while imt3.breakon is 0 and the slider reads exactly 3.
		if (InColl == 11 || InColl == 31) {
			if (StopLineY != 0.415f && imt3.breakon == 0 && imt3.slider.value == 3f) {
				imt4.Gamjum (47);
			}
		}
		if (InColl == 12 || InColl == 32) {
			if (StopLineY != 0.21f && imt3.breakon == 0 && imt3.slider.value == 3f) {
				imt4.Gamjum (47);
			}
		}
		if (InColl == 13 || InColl == 33) {
			if (StopLineY != 0.21f && imt3.breakon == 0 && imt3.slider.value == 3f) {
				imt4.Gamjum (47);
			}
		}
		if (InColl == 14 || InColl == 34) {
			if (StopLineX == 0f && imt3.breakon == 0 && imt3.slider.value == 3f) {
				imt4.Gamjum (47);
			}
		}
		if (InColl == 21 || InColl == 41) {
			if (StopLineY != 0.345f && imt3.breakon == 0 && imt3.slider.value == 3f) {
				imt4.Gamjum (47);
			}
		}
		if (InColl == 22 || InColl == 42) {
			if (StopLineY != 0.345f && imt3.breakon == 0 && imt3.slider.value == 3f) {
				imt4.Gamjum (47);
			}
		}
		if (InColl == 23 || InColl == 43) {
			if (StopLineX == 0f && imt3.breakon == 0 && imt3.slider.value == 3f) {
				imt4.Gamjum (47);
			}
		}
	}
	public void OnTriggerEnter(Collider other){
		imt4.CRvarOut = 0;
		StopLineY = imtS.vPos;
		StopLineX = imtS.vPos;
		if (InColl == 11 || InColl == 31) {
			// Comparison is exact: vPos must be exactly 0.415f, and any other value, even 0.4149f,
			// calls Gamjum(1) instead.
			if (StopLineY == 0.415f) {
				imt4.GvarIn = InColl;
			}
		}
		if (InColl == 11 || InColl == 31) {
			if (StopLineY != 0.415f) {
				imt4.Gamjum (1);
			}
		}
		if (InColl == 12 || InColl == 32) {
			if (StopLineY == 0.21f) {
				imt4.GvarIn = InColl;
			}
		}
		if (InColl == 12 || InColl == 32) {
			if (StopLineY != 0.21f) {
				imt4.Gamjum (1);
			}
		}
		if (InColl == 13 || InColl == 33) {
			if (StopLineY == 0.21f) {
				imt4.GvarIn = InColl;
			}
		}
		if (InColl == 13 || InColl == 33) {
			if (StopLineY != 0.21f) {
				imt4.Gamjum (1);
			}
		}
		if (InColl == 14 || InColl == 34) {
			// Here vPos 0.5 records the zone, 0 reports code 1, and any other value does neither.
			if (StopLineX == 0.5f) {
				imt4.GvarIn = InColl;
			}
		}
		if (InColl == 14 || InColl == 34) {
			if (StopLineX == 0f) {
				imt4.Gamjum (1);
			}
		}
		if (InColl == 21 || InColl == 41) {
			if (StopLineY == 0.345f) {
				imt4.GvarIn = InColl;
			}
		}
		if (InColl == 21 || InColl == 41) {
			if (StopLineY != 0.345f) {
				imt4.Gamjum (1);
			}
		}
		if (InColl == 22 || InColl == 42) {
			if (StopLineY == 0.345f) {
				imt4.GvarIn = InColl;
			}
		}
		if (InColl == 22 || InColl == 42) {
			if (StopLineY != 0.345f) {
				imt4.Gamjum (1);
			}
		}
		if (InColl == 23 || InColl == 43) {
			if (StopLineX == 0.5f) {
				imt4.GvarIn = InColl;
			}
		}
		if (InColl == 23 || InColl == 43) {
			if (StopLineX == 0f) {
				imt4.Gamjum (1);
			}
		}
		// Example: entering zone 41 with vPos 0.345f stores 41, so entering a zone with OutColl 11
		// then stores 11 in GvarOut; a GvarIn of 12 there would call Gamjum(5).
		if (OutColl == 11 && (imt4.GvarIn == 32 || imt4.GvarIn == 41)) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 11) {
			imt4.Gamjum (5);
		}
		if (OutColl == 12 && imt4.GvarIn == 33) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 12) {
			imt4.Gamjum (5);
		}
		if (OutColl == 13 && imt4.GvarIn == 23) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 13) {
			imt4.Gamjum (5);
		}
		if (OutColl == 21 && (imt4.GvarIn == 11 || imt4.GvarIn == 41)) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 21) {
			imt4.Gamjum (5);
		}
		if (OutColl == 22 && imt4.GvarIn == 42) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 22) {
			imt4.Gamjum (5);
		}
		if (OutColl == 23 && imt4.GvarIn == 34) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 23) {
			imt4.Gamjum (5);
		}
		if (OutColl == 31 && (imt4.GvarIn == 12 || imt4.GvarIn == 21)) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 31) {
			imt4.Gamjum (5);
		}
		if (OutColl == 32 && imt4.GvarIn == 13) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 32) {
			imt4.Gamjum (5);
		}
		if (OutColl == 33 && imt4.GvarIn == 43) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 33) {
			imt4.Gamjum (5);
		}
		if (OutColl == 41 && (imt4.GvarIn == 21 || imt4.GvarIn == 31)) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 41) {
			imt4.Gamjum (5);
		}
		if (OutColl == 42 && imt4.GvarIn == 22) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 42) {
			imt4.Gamjum (5);
		}
		if (OutColl == 43 && imt4.GvarIn == 14) {
			imt4.GvarOut = OutColl;
		} else if (OutColl == 43) {
			imt4.Gamjum (5);
		}
		if (InColl == 1 || InColl == 2 || InColl == 3 || InColl == 4) {
			if (StopLineX == 0f) {
				imt4.Gamjum (12);
			}
		}
		// && binds tighter than ||, so this means zone 2 after 11, 3 after 21, 4 after 31, or 1
		// after 41.
		if (InColl == 2 && imt4.GvarIn == 11 || (InColl == 3 && imt4.GvarIn == 21 ||
		                                         (InColl == 4 && imt4.GvarIn == 31 || InColl == 1 && imt4.GvarIn == 41))) {
			if (imt3.arrowlight1 == 0 && imt3.arrowLChk != 1) {
				// Invoke finds WayLightChk by name 0.3 s later, so renaming it breaks this
				// silently, and the report is sent without rechecking any state.
				Invoke ("WayLightChk", 0.3f);
			}
		}
		if (InColl == 2 && imt4.GvarIn == 34 || (InColl == 3 && imt4.GvarIn == 43 ||
		                                         (InColl == 4 && imt4.GvarIn == 14 || InColl == 1 && imt4.GvarIn == 23))) {
			if (imt3.arrowlight2 == 0 && imt3.arrowRChk != 1) {
				Invoke ("WayLightChk", 0.3f);
			}
		}
	}
	
	public void WayLightChk(){
		imt4.Gamjum (29);
	}
	public void WayLightChk2(){
		// Runs allowlightSW only for arrowlight1 1 with arrowlight2 0, allowlightSW2 for the
		// mirror case, and nothing when both hold the same value.
		if (imt3.arrowlight1 == 1 && imt3.arrowlight2 == 0) {
			imt3.allowlightSW ();
		}
		if (imt3.arrowlight2 == 1 && imt3.arrowlight1 == 0) {
			imt3.allowlightSW2 ();
		}
	}
}
