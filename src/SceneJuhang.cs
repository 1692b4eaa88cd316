/*
 * Runs the scoring and navigation cues for a driving course scene. Other code reports a violation
 * code to Gamjum. Gamjum plays a deduction or disqualification sound, changes score and its
 * on-screen text, and picks which of the OK, Retry and Next buttons to show. It then opens the
 * penalty panel and has gamjumwin fill the panel's two labels. Update freezes time while that
 * sound plays and, once it ends, pauses all audio until gamjumokwin resumes time and sound and
 * hides the panel. Navi2 separately shows a direction strip cut from one texture and plays a voice
 * cue chosen by NaviVar, Navi2Var and NaviDistance.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SceneJuhang : MonoBehaviour
{
    public GameObject Cross43_1;
    public GameObject Cross43_2;
    public GameObject Cross43_3;
    public GameObject Cross43_4;
    public GameObject Cross43_5;
    public GameObject Cross43_6;
    public GameObject Cross43_7;
    public GameObject Cross43_8;
    public GameObject Cross43_9;

    //=============================================

    public GameObject SeaCross_1;
    public GameObject SeaCross_2;
    public GameObject SeaCross_3;
    public GameObject SeaCross_4;
    public GameObject SeaCross_5;
    public GameObject SeaCross_6;
    public GameObject SeaCross_7;
    public GameObject SeaCross_8;
    public GameObject SeaCross_9;
    public GameObject SeaCross_10;
    public GameObject SeaCross_11;
    public GameObject SeaCross_12;


    //=============================================

    public int gamjumkey; //감점 중복방지키
    /// <summary>
    /// Gamjum sets this to 0 after each event and gamjumokwin sets it to 1; while it is 1, the
    /// second block in Update cannot pause audio.
    /// </summary>
    public int gamjumokchk; //감섬 멈출ㄹ때 Ok버튼을 누르면 체크
    /// <summary>
    /// Main writes checkScene and keyready on this component during Awake.
    /// </summary>
    public GearSwich imt3;
    /// <summary>
    /// Gamjum does nothing at all unless this object carries the MainCar tag.
    /// </summary>
    public GameObject MainCar; //차 이동체 담기

    public Rigidbody RGBDY;
    public int RGBDYChk;
    public Text scoretext;
    /// <summary>
    /// Deductions subtract from this and disqualifications set it to 0; nothing in this class
    /// raises it again. Example: 100, then code 1 gives 90, then code 19 gives 83.
    /// </summary>
    public int score = 100; //초기 점수
    public int num;//다음진행갈 체크
    public int z;//종점시

    /// <summary>
    /// gamjumwin writes the long violation message here, and gamjumokwin empties it.
    /// </summary>
    public Text gamjumtxt; //감점 텍스트 (땜방)
    /// <summary>
    /// Holds the short points or outcome label that gamjumwin sets together with gamjumtxt.
    /// </summary>
    public Text gamjumtxt2; //감점 텍스트2 (땜방)
    /// <summary>
    /// Gamjum activates it, Update freezes time only while it is active, and gamjumokwin hides it.
    /// </summary>
    public GameObject PanelAnim; //감점패널 C
    /// <summary>
    /// Shown on its own for ordinary point deductions.
    /// </summary>
    public GameObject ButtonCh; //Ok버튼
    /// <summary>
    /// Shown together with Next for disqualifications.
    /// </summary>
    public GameObject ButtonCh2; //Retry버튼
    /// <summary>
    /// Shown for disqualifications, and as the only button for end results 45 and 46.
    /// </summary>
    public GameObject ButtonCh3; //NEXT버튼

    public int CourseIn;
    public int CourseOut;
    public int CollName;
    public int GvarIn;
    /// <summary>
    /// When this is 701, Gamjum skips code 35 entirely: no sound, no deduction and no panel.
    /// </summary>
    public int GvarOut;
    public int CRvarIn;
    public int CRvarOut;
    public int SpeedKey;
    public int i;
    public int doubleCRck1;
    public int doubleCRck2;
    public int doubleCRck3;
    /// <summary>
    /// Direction read by Navi2. Judging by the clips each value plays, 1 is left, 2 right, 3
    /// straight and 4 U-turn.
    /// </summary>
    public int NaviVar;
    /// <summary>
    /// Navi2 uses 3 or 4 to pick the image variant for the direction, and 11 hides the navigation
    /// image; any other value changes nothing.
    /// </summary>
    public int Navi2Var;
    public int NoSkidding;
    public SkiddingScript2 imt5;
    public GameObject navi2; //왼쪽, 오른쪽네비
    /// <summary>
    /// Each rect is a full-width strip 0.15 high of the navigation texture. The y offsets step down
    /// by 0.16 (0.83, 0.67, 0.51 and so on), which leaves a 0.01 gap between neighbouring strips.
    /// </summary>
    public Rect uvRect1 = new Rect(0f, 0.83f, 1f, 0.15f); //오른쪽-직진회전
    public Rect uvRect2 = new Rect(0f, 0.67f, 1f, 0.15f); // 직진
    public Rect uvRect3 = new Rect(0f, 0.51f, 1f, 0.15f); // 왼
    public Rect uvRect4 = new Rect(0f, 0.35f, 1f, 0.15f); // 우
    public Rect uvRect5 = new Rect(0f, 0.19f, 1f, 0.15f); // 직진(왼)
    public Rect uvRect6 = new Rect(0f, 0.03f, 1f, 0.15f); // 좌(왼)
    public Rect uvRect7 = new Rect(0f, 1f, 1f, 0.15f); // 우(왼)

    /// <summary>
    /// Main fills this from navi2, so the image whose uvRect changes is the same object Navi2 shows
    /// and hides.
    /// </summary>
    public RawImage Navi2RawImg;

    public int SafeZoneChk;//횡단보도용
    /// <summary>
    /// Navi2 plays a clip only when this is exactly 300, 100 or 10. Any other value still shows the
    /// image but plays no sound.
    /// </summary>
    public int NaviDistance;
    public AudioSource Left_300; //네비
    public AudioSource Left_100; //네비
    public AudioSource Left_10; //네비
    public AudioSource Right_300; //네비
    public AudioSource Right_100; //네비
    public AudioSource Right_10; //네비
    public AudioSource Str_300; //네비
    public AudioSource Str_100; //네비
    public AudioSource Str_10; //네비
    public AudioSource Uturn_300; //네비
    public AudioSource Uturn_100; //네비
    public AudioSource Uturn_10; //네비
    /// <summary>
    /// Deduction sound; the freeze in Update is keyed on this sound and on silkyuck.
    /// </summary>
    public AudioSource gamjum;
    /// <summary>
    /// Disqualification sound; Update watches it as well.
    /// </summary>
    public AudioSource silkyuck;
    /// <summary>
    /// Update watches neither this nor endment3, so results 45 and 46 open the panel without
    /// freezing time.
    /// </summary>
    public AudioSource endment2;
    public AudioSource endment3;
    /// <summary>
    /// Played by gamjumokwin when the panel is dismissed.
    /// </summary>
    public AudioSource Button1;
    public AudioSource Button2;

    public void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep; //화면잠금 방지
        // Requests 1280x720; the third argument asks for full screen.
        Screen.SetResolution(1280, 720, true);
        Main(); // the road course's setup: checkScene 0, keyready and Navi2RawImg
    }

    public void Start()
    {//이거 체인지 금지
    }

    public void Update()
    {//이거 체인지 금지
        // AudioSource playback is not slowed by Time.timeScale, so the penalty sound keeps playing
        // through the freeze that starts here.
        if (gamjum.isPlaying || silkyuck.isPlaying)
        {
            // Freezes only once per event, and only while the penalty panel is showing.
            if (gamjumkey == 0 && PanelAnim.activeInHierarchy)
            {
                gamjumkey = 1;//중복방지키 감점몰험실행
                Time.timeScale = 0; //정지

            }
        }

        // Runs after the sound has ended. gamjumkey 1 means the freeze already started, and
        // gamjumokchk 0 means the panel has not been dismissed since the last Gamjum call.
        if (!gamjum.isPlaying && !silkyuck.isPlaying && gamjumkey == 1 && gamjumokchk == 0 && PanelAnim.activeInHierarchy)
        {
            // Clearing the key means this block runs once per event, because the first block
            // cannot set the key again while both sounds are stopped.
            gamjumkey = 0;//중복방지키 초기화
            // Time stays frozen, and pausing the listener next silences every other sound until
            // gamjumokwin lifts the pause.
            Time.timeScale = 0; //정지        
            AudioListener.pause = true; //외부소리급정지	

        }
    }



    /// <summary>
    /// Navi2 takes no arguments and reads only NaviVar, Navi2Var and NaviDistance, so these must be
    /// set before the call. In each branch the strip is assigned before navi2 is activated, so the
    /// image appears already showing the right strip. Example: NaviVar 2, Navi2Var 3 and
    /// NaviDistance 100 select uvRect4 and play Right_100.
    /// </summary>
    public void Navi2()
    {//----------------------------------네비


        // Only the listed NaviVar and Navi2Var pairs do anything. For example, NaviVar 4 with
        // Navi2Var 3 matches no branch and leaves the image and sound as they were.
        if (NaviVar == 1 && Navi2Var == 4)
        {  // 왼-3분기                
            Navi2RawImg.uvRect = uvRect3;
            navi2.SetActive(true);
            if (NaviDistance == 300)
            {
                Left_300.Play();//왼쪽-300
            }
            else if (NaviDistance == 100)
            {
                Left_100.Play();//왼쪽-100
            }
            else if (NaviDistance == 10)
            {
                Left_10.Play();//왼쪽-10
            }
        }
        else if (NaviVar == 1 && Navi2Var == 3)
        {  // 왼3-3분기                
            Navi2RawImg.uvRect = uvRect6;
            navi2.SetActive(true);
            if (NaviDistance == 300)
            {
                Left_300.Play();//왼쪽-300
            }
            else if (NaviDistance == 100)
            {
                Left_100.Play();//왼쪽-100
            }
            else if (NaviDistance == 10)
            {
                Left_10.Play();//왼쪽-10
            }
        }
        else if (NaviVar == 2 && Navi2Var == 4)
        {  // 오른-3분기                
            Navi2RawImg.uvRect = uvRect1;
            navi2.SetActive(true);
            if (NaviDistance == 300)
            {
                Right_300.Play();//오른쪽-300
            }
            else if (NaviDistance == 100)
            {
                Right_100.Play();//오른쪽-100
            }
            else if (NaviDistance == 10)
            {
                Right_10.Play();//오른쪽-10
            }

        }
        else if (NaviVar == 2 && Navi2Var == 3)
        {  // 오른3-3분기                
            Navi2RawImg.uvRect = uvRect4;
            navi2.SetActive(true);
            if (NaviDistance == 300)
            {
                Right_300.Play();//오른쪽-300
            }
            else if (NaviDistance == 100)
            {
                Right_100.Play();//오른쪽-100
            }
            else if (NaviDistance == 10)
            {
                Right_10.Play();//오른쪽-10
            }
        }
        else if (NaviVar == 4 && Navi2Var == 4)
        {  // uturn-3분기                
            // The U-turn cue reuses the same strip as the left-turn branch with Navi2Var 4.
            Navi2RawImg.uvRect = uvRect3;
            navi2.SetActive(true);
            if (NaviDistance == 300)
            {
                Uturn_300.Play();//유턴-300
            }
            else if (NaviDistance == 100)
            {
                Uturn_100.Play();//유턴-100
            }
            else if (NaviDistance == 10)
            {
                Uturn_10.Play();//유턴-10
            }
        }
        else if (NaviVar == 3 && Navi2Var == 4)
        {// 직진-3분기                
            Navi2RawImg.uvRect = uvRect2;
            navi2.SetActive(true);
            if (NaviDistance == 300)
            {
                Str_300.Play();//직진-300
            }
            else if (NaviDistance == 100)
            {
                Str_100.Play();//직진-100
            }
            else if (NaviDistance == 10)
            {
                Str_10.Play();//직진-10
            }
        }
        else if (NaviVar == 3 && Navi2Var == 3)
        {// 직진3-분기                
            Navi2RawImg.uvRect = uvRect5;
            navi2.SetActive(true);
            if (NaviDistance == 300)
            {
                Str_300.Play();//직진-300
            }
            else if (NaviDistance == 100)
            {
                Str_100.Play();//직진-100
            }
            else if (NaviDistance == 10)
            {
                Str_10.Play();//직진-10
            }
        }
        else if (Navi2Var == 11)
        {
            navi2.SetActive(false);
        }

    }

    /// <summary>
    /// Each code follows one of three patterns. A deduction plays gamjum, subtracts points and
    /// shows only OK. A disqualification plays silkyuck, sets score to 0 and shows Retry and Next.
    /// Codes 45 and 46 play an end sound, keep the score and show only Next. The checks are
    /// separate ifs, but each value matches at most one. An unknown code only resets the two flags.
    /// </summary>
    public void Gamjum(int num)
    {
        // Calls made while MainCar has another tag leave the score, the flags and the panel
        // unchanged.
        if (MainCar.CompareTag("MainCar"))
        {
            // If the panel was dismissed while the sound was still playing, Update never cleared
            // this key; resetting it here lets the freeze start for the new event.
            gamjumkey = 0; //중복체킹키 일단 초기화        

            if (num == 1)
            { // 정지선 침범                    
                gamjum.Play();
                score -= 10;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                // gamjumwin gets the same code, so the message on the panel matches the deduction
                // just applied.
                gamjumwin(1);
            }

            if (num == 12)
            { // 보행자방호 위반                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                // Disqualifications set the score to exactly 0 rather than subtracting from it.
                gamjumwin(12);
            }

            if (num == 14)
            { // 도로측단 위반                    
                gamjum.Play();
                score -= 5;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(14);
            }

            if (num == 15)
            { // 보도진입 위반                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(15);
            }

            if (num == 16)
            { // 중앙선침범 위반                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(16);
            }
            if (num == 17)
            { // 진로변경 위반                    
                gamjum.Play();
                score -= 5;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(17);
            }
            if (num == 18)
            { // 도로이탈 위반                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(18);

            }
            if (num == 19)
            { // 안전거리 위반                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(19);
            }
            if (num == 20)
            { // 진로변경 금지장소 위반                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(20);
            }
            if (num == 21)
            { // 제동감속미숙                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(21);
            }
            if (num == 22)
            { // 정차 시 기어조작                    
                gamjum.Play();
                score -= 5;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(22);
            }
            if (num == 23)
            { // 출발지연                    
                gamjum.Play();
                score -= 10;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(23);
            }
            if (num == 24)
            { // 좌우회전위반                    
                gamjum.Play();
                score -= 10;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(24);
            }
            if (num == 25)
            { // 좌회전신호미준수                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(25);
            }
            if (num == 26)
            { // 우회전신호미준수                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(26);
            }
            if (num == 28)
            { // 제한속도초과                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(28);
            }
            if (num == 29)
            { // 진행방향신호미준수                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(29);
            }
            if (num == 30)
            { // 유턴신호 안하고                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(30);
            }
            if (num == 31)
            { // 시험코스 유턴좌회전신호미점등                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(31);
            }

            if (num == 32)
            { // 진로변경신호안하고                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(32);
            }

            if (num == 33)
            { // 진로변경 지연점등                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(33);
            }
            if (num == 34)
            { // 진로변경 후 소등미숙                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(34);
            }
            // Code 35 is skipped while GvarOut is 701.
            if (num == 35 && GvarOut != 701)
            { // 과도한 진로변경                    
                gamjum.Play();
                score -= 7;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(35);
            }
            if (num == 36)
            { // 실격행위                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(36);
            }
            if (num == 37)
            { // 제한속도초과                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(37);
            }
            if (num == 39)
            { // 출발신호 미준수                    
                gamjum.Play();
                score -= 5;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(39);
            }
            if (num == 40)
            { // 출발신호 불이행정지                    
                gamjum.Play();
                score -= 3;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(40);
            }
            if (num == 41)
            { // 기어조작위반(R)                    
                gamjum.Play();
                score -= 3;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(41);
            }
            if (num == 42)
            { // 기어조작위반(N)                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(42);
            }
            if (num == 43)
            { // 경사로정차위반                    
                gamjum.Play();
                score -= 3;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(43);
            }
            if (num == 44)
            { // 시동 및 제동장치미확인                    
                gamjum.Play();
                score -= 5;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(44);
            }
            if (num == 45)
            { // 프리패스                    
                endment2.Play();
                // The score is only redisplayed here, not changed; the same holds for code 46.
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(45);
            }
            if (num == 46)
            { // 70점미만                    
                endment3.Play();
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(46);
            }
            if (num == 47)
            { // 신호위반 실격                    
                silkyuck.Play();
                score = 0;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(false);
                ButtonCh2.SetActive(true);
                ButtonCh3.SetActive(true);
                PanelAnim.SetActive(true);
                gamjumwin(47);
            }

            // Code 5 deducts 5 points but shows message 2 instead of a message of its own.
            if (num == 5)
            { // 좌회전신호미준수                    
                gamjum.Play();
                score -= 5;
                scoretext.text = score.ToString();
                ButtonCh.SetActive(true);
                ButtonCh2.SetActive(false);
                ButtonCh3.SetActive(false);
                PanelAnim.SetActive(true);
                gamjumwin(2);
            }
            // Code 10 only lowers the score and refreshes its text. No sound plays and the panel
            // stays closed, so Update does not freeze time.
            if (num == 10)
            { // 우회전신호미준수                    
                gamjum.Play();
                score -= 10;
                scoretext.text = score.ToString();
            }
            // Set last so Update can finish the freeze for this event; gamjumokwin sets it back to
            // 1.
            gamjumokchk = 0; //감섬 멈출ㄹ때 Ok버튼을 누르면 체크	
        }

    }

    /// <summary>
    /// Only writes the two labels. A number with no matching branch leaves both labels with their
    /// previous text. Numbers 2 to 4 have their own messages, but Gamjum passes only 2, which it
    /// uses for code 5.
    /// </summary>
    public void gamjumwin(int number)
    {//감점제목삽입

        if (number == 1)
        { // 정지선 침범            
            gamjumtxt.text = "这是对违反停车线的处罚";
            gamjumtxt2.text = "-10分";

        }
        if (number == 12)
        { // 보행자방호 위반            
            gamjumtxt.text = "行人保护违章行为被取消资格";
            gamjumtxt2.text = "取消资格";
        }
        if (number == 14)
        { // 도로측단 위반            
            gamjumtxt.text = "这是道路边缘交通的扣除额";
            gamjumtxt2.text = "-5分";
        }
        if (number == 15)
        { // 보도진입 위반            
            gamjumtxt.text = "你因缺乏驾驶能力而丧失进入行人道路的资格";
            gamjumtxt2.text = "取消资格";
        }
        if (number == 16)
        {//중앙선침범 위반    
            gamjumtxt.text = "因违反中线而取消比赛资格";
            gamjumtxt2.text = "取消资格";
        }

        if (number == 17)
        {//진로변경 위반    
            gamjumtxt.text = "侵占其他车道会被扣分";
            gamjumtxt2.text = "-5分";
        }

        if (number == 18)
        {//도로이탈 위반    
            gamjumtxt.text = "因交通事故而被取消资格";
            gamjumtxt2.text = "取消资格";
        }

        if (number == 19)
        {//안전거리 위반    
            gamjumtxt.text = "这是在经过停放或停止的车辆侧面时，对不安全间隔的扣除";
            gamjumtxt2.text = "-7分";
        }
        if (number == 20)
        {//진로변경 금지장소 위반    
            gamjumtxt.text = "在禁止改变航向的地方改变航向";
            gamjumtxt2.text = "-7分";
        }
        if (number == 21)
        {//제동감속미숙    
            gamjumtxt.text = "这是超过刹车部分的扣除额。踩几下刹车。";
            gamjumtxt2.text = "-7分";
        }
        if (number == 22)
        {//정차 시 기어조작    
            gamjumtxt.text = "N档(非空档)和制动在等待信号时未加";
            gamjumtxt2.text = "-5分";
        }
        if (number == 23)
        {//출발지연(위험방지임시법 관련)    
            gamjumtxt.text = "扣除起步延误时间";
            gamjumtxt2.text = "-10分";
        }
        if (number == 24)
        {//좌우회전위반    
            gamjumtxt.text = "如果你左转或右转，你将被扣除写作课";
            gamjumtxt2.text = "-10分";
        }
        if (number == 25)
        {//좌회전신호미준수    
            gamjumtxt.text = "这是在交叉口进入左转引导线的推论";
            gamjumtxt2.text = "-7分";
        }
        if (number == 26)
        {//우회전신호미준수    
            gamjumtxt.text = "如果你在交叉路口内右转，它不坚持右边缘，将被扣除";
            gamjumtxt2.text = "-7分";
        }

        if (number == 28)
        {//제한속도초과    
            gamjumtxt.text = "你因超过规定的最高速度而被取消资格";
            gamjumtxt2.text = "取消资格";
        }

        if (number == 29)
        {//진행방향신호미준수    
            gamjumtxt.text = "这是未能遵守方向变化信号的推论";
            gamjumtxt2.text = "-7分";
        }
        if (number == 30)
        {//유턴신호 안하고    
            gamjumtxt.text = "如不停止转方向信号，将被扣分";
            gamjumtxt2.text = "-7分";
        }
        if (number == 31)
        {//시험코스 유턴좌회전신호미점등    
            gamjumtxt.text = "掉头时非试车左转信号扣除";
            gamjumtxt2.text = "-7分";
        }
        if (number == 32)
        {//진로변경신호안하고    
            gamjumtxt.text = "如果改变航向，则扣除改变信号";
            gamjumtxt2.text = "-7分";
        }
        if (number == 33)
        {//진로변경 지연점등    
            gamjumtxt.text = "切勿在打开转向灯后立即换道。这是一个推论";
            gamjumtxt2.text = "-7分";
        }
        if (number == 34)
        {//진로변경 후 소등미숙    
            gamjumtxt.text = "换航向完成后，扣除换航向信号";
            gamjumtxt2.text = "-7分";
        }
        if (number == 35)
        {//과도한 진로변경    
            gamjumtxt.text = "因过度转行而扣分";
            gamjumtxt2.text = "-7分";
        }

        if (number == 36)
        {//실격행위    
            gamjumtxt.text = "我被取消了考试资格";
            gamjumtxt2.text = "取消资格";
        }
        if (number == 37)
        {//서행구역 지정속도 초과    
            gamjumtxt.text = "由于超过慢速区域指定的速度，您被取消资格";
            gamjumtxt2.text = "取消资格";
        }
        if (number == 39)
        {//출발신호 미준수(위험방지 임시법 관련)    
            gamjumtxt.text = "这是未能遵守出发信号的推论";
            gamjumtxt2.text = "-5分";
        }



        if (number == 40)
        {//출발신호 불이행정지(위험방지 임시법 관련)    
            gamjumtxt.text = "扣除启动信号停止失败";
            gamjumtxt2.text = "-3分";
        }
        if (number == 41)
        {//기어조작위반(R)    
            gamjumtxt.text = "这是进入停车场线的罚款";
            gamjumtxt2.text = "-3分";
        }
        if (number == 42)
        {//기어조작위반(N)    
            gamjumtxt.text = "因3分钟内不能进入停车线，取消比赛资格";
            gamjumtxt2.text = "取消资格";
        }
        if (number == 43)
        {//경사로정차위반    
            gamjumtxt.text = "如停车未满3分钟者，可扣除扣款";
            gamjumtxt2.text = "-3分";
        }
        if (number == 44)
        {//시동 및 제동장치미확인    
            gamjumtxt.text = "竣工后违章停车扣除。检查发动机未停，驻车制动器和P档";
            gamjumtxt2.text = "-5分";
        }
        if (number == 45)
        {//프리패스    
            gamjumtxt.text = "祝贺你。通过。";
            gamjumtxt2.text = "通过";
        }
        if (number == 46)
        {//70점미만    
            gamjumtxt.text = "我很抱歉。这是拒绝。";
            gamjumtxt2.text = "失败";
        }
        if (number == 47)
        {//신호위반    
            gamjumtxt.text = "我因违反信号被取消资格";
            gamjumtxt2.text = "取消资格";
        }


        //=========================메인코스

        if (number == 2)
        { //좌회전신호위반            
            gamjumtxt.text = "在禁止改变航向的地方改变航向";
            gamjumtxt2.text = "-5分";
        }
        if (number == 3)
        { //직진경로이탈            
            gamjumtxt.text = "未在期限内遵守指示的将被扣除";
            gamjumtxt2.text = "-5分";
        }

        if (number == 4)
        { //우회전지좌우이탈            
            gamjumtxt.text = "如果未能遵守意外情况指示，将被扣分";
            gamjumtxt2.text = "-15分";
        }

    }

    /// <summary>
    /// Undoes what Gamjum and Update set up: it restores normal time, resumes the listener, clears
    /// both labels and hides the panel. Setting gamjumokchk also keeps the second block of Update
    /// from running again until the next Gamjum call.
    /// </summary>
    public void gamjumokwin()
    {
        Button1.Play();
        gamjumokchk = 1; //감섬 멈출ㄹ때 Ok버튼을 누르면 체크
        Time.timeScale = 1; //재개
        AudioListener.pause = false; //외부소리재개	
        gamjumtxt.text = string.Empty;//삭제
        gamjumtxt2.text = string.Empty;//삭제
        PanelAnim.SetActive(false);//감점패널꺼줌

    }


    /// <summary>
    /// The engine does not call a method named Main on its own, so Awake calls it. Navi2 reads
    /// Navi2RawImg, so this must run before the first cue unless that field is set in the Inspector.
    /// </summary>
    public void Main()
    {
        imt3.checkScene = 0;
        imt3.keyready = 1;
        // navi2 must carry a RawImage; if it does not, this leaves Navi2RawImg null and Navi2
        // fails when it assigns uvRect.
        Navi2RawImg = navi2.GetComponent<RawImage>();
    }
}
