/*
 * Runs a scripted driving test from one MonoBehaviour. Awake and Start read saved choices from
 * PlayerPrefs and set up the car or bike objects, the cameras and the gear lever layout. Update
 * then moves the step counter audiovar through seatbelt, engine, gear, headlight, indicator,
 * wiper, pull-off, hazard-stop and parking checks. Most steps show a prompt in helptext, light
 * guide pointers and count down mytimer10 in timertext, and they advance when a flag set by the
 * switch handlers (keysw, lightSW, wiperSW, allowlightSW and the rest) reaches the wanted value in
 * time. Failures go through gamjumwin, which may take points, fills the penalty panel and sets
 * Time.timeScale to 0 until gamjumokwin resumes play. checkScene picks a short flow (0) or the
 * full street flow (1), EndInvoke grades either result and stores progress, and updategear turns
 * the slider's gear value 0 to 3 into settings on the imt controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[System.Serializable]
public class GearSwich  : MonoBehaviour
{
    public int arrowLChk;
    public int arrowRChk;
    /// <summary>
    /// Latch for the 60 km/h warning. Update sets it to 1 and calls SpeedMessage, and SpeedMessage2
    /// sets it back to 0 five seconds later, so a car held above 60 is warned again about every
    /// five seconds.
    /// </summary>
    public int speedchk;
    public GameObject EngineSound_Lambor; //兰博基尼引擎
    public GameObject EngineSound_Ferrari; //法拉利引擎
    public GameObject EngineSound_Bugatti; //布加迪引擎
    public GameObject EngineSound_LaFerrari; //拉法利引擎
    public GameObject AudioSkip; //跳过语音
    public GameObject AutoGearObj; //自动挡
    public GameObject StickGearObj; //手动挡
    public GameObject CluchiObj; //离合器
    public GameObject InsideView;
    public GameObject InsideViewSuperCar;
    public GameObject InsideViewK9;
    public GameObject InsideViewFerrari;
    public GameObject InsideViewBugatti;
    public int z;
    /// <summary>
    /// Step counter for the whole test. The street flow uses 0 to 29 plus 112 (engine reminder
    /// replay), 255 (hazard-light wait), 4444 (engine never started) and 999 (chapter finished).
    /// Scene 0 uses 0 to 6 and 28 to 30. ButtonInvok can jump it straight to 0, 21 or 24.
    /// </summary>
    public int audiovar; //测试步骤
    /// <summary>
    /// 0 selects the short flow, which leaves the parking result to imt4. 1 selects the full street
    /// flow. Update returns before the street blocks for any value other than 1, and LoadSceneIn2
    /// and LoadSceneIn choose the scene to load from it.
    /// </summary>
    public int checkScene; //场景检查
    /// <summary>
    /// When 1, the next freeze after a penalty sound clears it back to 0; time is frozen either
    /// way.
    /// </summary>
    public int endvar;
    /// <summary>
    /// Copy of the stored btnnum progress. EndInvoke reads the stored value again before comparing
    /// it with Buttoncheck.
    /// </summary>
    public int SaveData;
    public int SaveDataScene;
    /// <summary>
    /// Car number from PlayerPrefs carnum. Cars 1 and 2 take the clutch branches throughout. 12
    /// swaps in the bike rig. 3, 5, 7, 9, 10 and 11 choose their own inside view or engine sound.
    /// Any other number, including 0 when nothing is stored, takes the default branches.
    /// </summary>
    public int SaveData2;
    /// <summary>
    /// Read from SceneCheck in Awake. 4 turns off the 60 km/h warning, and 2 lets EndInvoke store
    /// FreeJuhang2 after a pass in scene 0.
    /// </summary>
    public int SceneChk; //场景检查
    public int HelpSaveData;
    public GameObject MainCar;
    public GameObject Position2;
    public GameObject Position3;
    public GameObject Position4;
    public GameObject Position5;
    public GameObject Position56;
    public GameObject Position6;
    public GameObject Position7;
    /// <summary>
    /// Update's own brake checks read imt.breakon directly rather than this copy.
    /// </summary>
    public int breakon; //刹车开
    public GameObject CONTINUEButton;
    public GameObject pols;
    public GameObject endchro;
    public GameObject endchro1;
    public GameObject endchro2;
    public GameObject endchro3;
    public GameObject endchro4;
    public GameObject endchro45;
    public GameObject endchro5;
    public GameObject endchro6;
    public GameObject scrollp;
    public GameObject FadeOutGO;
    /// <summary>
    /// Chapter chosen through ButtoncheckFun. The default of 100 means no chapter. With 100 or 0
    /// the gear-stage misuse check is active, and with 0 the run ends after the wiper test.
    /// EndInvoke stores Buttoncheck + 1 as progress.
    /// </summary>
    public int Buttoncheck = 100;
    public GameObject MiniMap1;
    public GameObject MiniMapPoint;
    public GameObject FadeOut;
    public GameObject FadeInEnd;
    public Animator FadeOutAni;
    /// <summary>
    /// When 1, the final parking steps begin (step 28 or 26 moves to 29), and EndInvoke stores
    /// FreeJuhang1 after a street pass.
    /// </summary>
    public int endboxc;
    public Animator HelpTextAni; //文本动画
    /// <summary>
    /// One-shot latch for the engine and pull-off pointers. It becomes 1 when the engine prompt
    /// first appears, 2 when the engine is started, and 3 once the pull-off guide pointers have
    /// been shown.
    /// </summary>
    public int AniImsi;
    /// <summary>
    /// Stall-penalty latch. It is set to 1 when code 17 is charged and cleared by EnginChk ten
    /// seconds of running time later.
    /// </summary>
    public int AniImsi2;
    public WheelCollider wheelFL;  //车轮碰撞器
    public WheelCollider wheelFR;  //车轮碰撞器
    public Slider slider;    //滑块
    public GameObject GOUpCamera;    //上摄像机
    public Camera UpCamera;  //上摄像机
    public Camera DownCamera;  //下摄像机
    public GameObject GOTopCamera;    //顶摄像机
    public Camera TopCamera;  //顶摄像机
    public AudioListener DownCameraAudioL;//音频
    public AudioListener UpCameraAudioL; //音频
    public AudioListener TopCameraAudioL; //音频
    public Text textp; //档位
    public Text textr; //档位
    public Text textn;//档位
    public Text textd;//档位
    public Text helptext;//文本
    public Text speedtext; //文本
    public Text scoretext; //文本
    public Text timertext; //文本
    public Text gamjumtxt; //文本
    public Text gamjumtxt2; //文本
    public int minutes;//分
    /// <summary>
    /// Timer display parts. For example mytimer10 = 7.456 gives seconds 7 and fraction (int)(745.6
    /// % 100) = 45, shown as 7:45.
    /// </summary>
    public int seconds;
    public int fraction;
    /// <summary>
    /// Starts at 100. The street pass mark in EndInvoke is 80; scene 0 is graded on imt4.score
    /// instead.
    /// </summary>
    public int score = 100; //分数
    /// <summary>
    /// Set to 1 once a penalty has been given in the current stage, which stops the misuse checks
    /// from firing again. The next stage's start block sets it back to 0.
    /// </summary>
    public int gamjumsw;
    /// <summary>
    /// keysw starts the engine only while this is 1. The street flow sets it when the engine prompt
    /// first appears, and ButtonInvok sets it before starting the engine for a chapter.
    /// </summary>
    public int keyready;
    /// <summary>
    /// Part of the freeze handshake. It becomes 1 while a penalty or ending sound plays, and 0
    /// again when Update freezes time after the sound ends or when OK is pressed.
    /// </summary>
    public int gamjumkey;
    /// <summary>
    /// 0 after each gamjumwin, so the end of the penalty sound freezes time. gamjumokwin sets it to
    /// 1 so the same penalty does not freeze time a second time.
    /// </summary>
    public int gamjumokchk;
    public GameObject wiper1; //雨刷
    public GameObject wiper2; //雨刷
    /// <summary>
    /// Sweep direction for wiper(): 0 moves up, 1 moves down.
    /// </summary>
    public int wipersw;
    /// <summary>
    /// Wiper on flag, toggled by wiperSW. Update animates the blades only while it is 1.
    /// </summary>
    public int wipersw2;
    public GameObject safebeltR;
    public GameObject safebeltL;
    /// <summary>
    /// Seatbelt flag. safebeltswf toggles it together with safeswnum, which the engine and step
    /// checks read.
    /// </summary>
    public int safebeltsw;
    public int safebeltsw2;
    public Light headlightR;
    public Light headlightL;
    /// <summary>
    /// Dipped-beam flag. lightSW and lightupSW each clear the other flag, so at most one of the two
    /// beam flags is 1 after any call.
    /// </summary>
    public int lightsw;
    public int lightupsw;
    /// <summary>
    /// Left indicator flag. allowlightSW and allowlightSW2 clear the opposite side when switching
    /// on, so at most one indicator flag is 1.
    /// </summary>
    public int arrowlight1;
    public int arrowlight2;
    /// <summary>
    /// Starts at 1. Both indicator handlers act only while it is 0, and dangerSW always takes its
    /// off path when keyswnum is 0.
    /// </summary>
    public int dangerlight = 1;
    public Image arrow1;//UI
    public Image arrow2; //UI
    /// <summary>
    /// Awake sets all four channels to 1, so this is opaque white before Start copies it onto both
    /// arrow images.
    /// </summary>
    public Color p;
    public Sprite keyoff; //UI
    public Sprite keyon; //UI
    public Image keyobject; //物体
    /// <summary>
    /// Engine flag. The reset sequences set it to 0 for a moment so the switch handlers take their
    /// off paths, then set it back to 1.
    /// </summary>
    public int keyswnum;
    public Sprite wiperoff; //UI
    public Sprite wiperon; //UI
    public Image wiperobject; //物体
    public int wiperswnum;
    public Sprite lightoff; //UI
    public Sprite lighton; //UI
    public Image lightobject; //物体
    public int lightswnum;
    public GameObject headlightRT;
    public GameObject headlightLT;
    public Sprite lightupoff; //UI
    public Sprite lightupon; //UI
    public Image lightupobject; //物体
    public int lightupswnum;
    public Sprite safeoff; //UI
    public Sprite safeon;//UI
    public Image safeobject;  //物体
    public int safeswnum;
    public Sprite sidegearoff; //UI
    public Sprite sidegearon;  //UI
    public Image sidegearobject;   //物体
    /// <summary>
    /// Sidegear flag toggled by sidegearsw. updategear writes to the controller only while it is 1.
    /// </summary>
    public int sidegearswnum;
    public Sprite dangeroff; //UI
    public Sprite dangeron;  //UI
    public Image dangerobject;   //物体
    public int dangerswnum;
    public Sprite arrowroff; //UI
    public Sprite arrowron;  //UI
    public Sprite arrowloff; //UI
    public Sprite arrowlon;  //UI
    public AudioSource BBangSound;       //音频
    public AudioSource ArrowSound; //音频
    public AudioSource safebeltAudio;        //音频
    public AudioSource carenginAudio; //音频
    public AudioSource engin10sec; //音频
    public AudioSource silkyuck;          //音频
    public AudioSource ddingdong;           //音频
    public AudioSource geartest;          //音频
    public AudioSource geartest1jong;          //音频
    public AudioSource gamjum;              //音频
    public AudioSource bbic;    //音频
    public AudioSource junjolight;     //音频
    public AudioSource sanglight;    //音频
    public AudioSource halight;    //音频
    public AudioSource arrowlight;        //音频
    public AudioSource arrowlightleft;      //音频
    public AudioSource arrowlightoff;  //音频
    public AudioSource wiperson; //音频
    public AudioSource wipersoff; //音频
    public AudioSource start1; //音频
    public AudioSource start2;  //音频
    public AudioSource dolbal;  //音频
    public AudioSource dolbalend;  //音频
    public AudioSource endment1;  //音频
    public AudioSource endment2;   //音频
    public AudioSource endment3;   //音频
    public AudioSource endmentJu;   //音频
    public AudioSource Button1;     //音频
    public AudioSource Button2;        //音频
    public AudioSource Tok;     //音频
    /// <summary>
    /// Overall street-flow limit of 540 seconds (nine minutes). It counts only while scrollp is
    /// hidden and time is running.
    /// </summary>
    public float mytimer540 = 540f; //540秒计时
    /// <summary>
    /// Shared countdown for most steps. Each step sets it before counting, and some steps
    /// deliberately inherit what is left from the previous step.
    /// </summary>
    public float mytimer10 =10f;
    public float mytimer5;
    /// <summary>
    /// Engine-start countdown used before the engine is running; it is reset to 5 seconds each time
    /// the reminder replays.
    /// </summary>
    public float mytimer5sec = 5f;
    /// <summary>
    /// Runs down while the left indicator is on and is set back to 4 when it is off; mytimerArrow2
    /// does the same for the right side.
    /// </summary>
    public float mytimerArrow1 = 5f;
    public float mytimerArrow2 = 4f;
    /// <summary>
    /// Replay counter. Up to 3 it counts engine reminders; 4 means the engine stage is over. From
    /// step 23 it is reused from 1 to count start2 replays.
    /// </summary>
    public int timesvar = 1;
    /// <summary>
    /// Set to 1 by a gear-step timeout so the light test can start from step 5 or 6 instead of
    /// waiting for step 7.
    /// </summary>
    public int gamjumvar;
    /// <summary>
    /// 0 asks for the left indicator in the indicator test and 1 for the right. Chapter 6 forces it
    /// to 1.
    /// </summary>
    public int randomvar;
    public bool isPause = true;
    public RectTransform point11Trans;
    /// <summary>
    /// Index of the view the next SWCamera press applies. Start sets up the upper camera and canvas
    /// as the 0 case does, so the first press runs the 1 case.
    /// </summary>
    int SWCameraV = 1;
    /// <summary>
    /// Last speed written to speedtext, so the text is rebuilt only when the speed changes.
    /// </summary>
    public int SpeedCom;
    public GameObject pointer1;
    public GameObject pointer2;
    public GameObject pointer3;
    public GameObject pointer4;
    public GameObject pointer5;
    public GameObject pointer6;
    public GameObject pointer7;
    public GameObject pointer8;
    public GameObject pointer9;
    public GameObject pointer92;
    public GameObject pointer10;
    public GameObject pointer11;
    public GameObject pointer12;
    public GameObject safebeltLL;
    public GameObject safebeltRR;
    public GameObject safebeltL2;
    public GameObject safebeltR2;
    public Animator safebeltLAni;
    public Animator safebeltRAni;
    public Animator safebeltL2Ani;
    public Animator safebeltR2Ani;
    /// <summary>
    /// Controller that supplies currentSpeed, breakon and MotorInputTouch and receives brakePower
    /// and gear settings. imt4 gives scene 0 its score and CRvarIn, imt5 its GvarIn, imt6 the lever
    /// number GearNum, and imt7 takes the camera mode.
    /// </summary>
    public CarControleScriptAndroid imt;
    public SceneJuhang imt4;
    public SceneGinung imt5;
    public virtualjoystick imt6;
    public CarCameraScript imt7;
    /// <summary>
    /// Lever number seen on the previous frame. Update compares it with imt6.GearNum to notice a
    /// lever move.
    /// </summary>
    public int StickGear = 0;
    public GameObject GearMessage;
    public GameObject PanelAnim;
    public GameObject ButtonCh1;
    public GameObject ButtonCh2;
    public GameObject ButtonCh3;
    public SpriteRenderer LensRL;
    public SpriteRenderer LensRR;
    public SpriteRenderer LensFL;
    public SpriteRenderer LensFR;
    public int arrowlightOnOff;
    public int arrowlight11;
    public int Tvar;
    public int TvarChk;
    public int TparkingChk;
    public int UvarChk7;
    public int UvarChk8;
    public int Uvar;
    public int UvarChk;
    public int UvarChk2;
    public int UvarChk3;
    public int SpeedVar;
    public int SpeedVar2;
    /// <summary>
    /// When 1 at step 24 or 22 and ddingdong is silent, the hazard stop at step 25 begins.
    /// </summary>
    public int DolBalVar;
    public GameObject CanvasUP;
    public GameObject CanvasDOWN;
    public GameObject CanvasCar;
    public GameObject CarPack;
    public GameObject CarCamera;
    public GameObject CanvasBike;
    public GameObject BikePack;
    public GameObject BikeCamera;

    /// <summary>
    /// Reads the saved progress and car number, draws the indicator test side, hooks the gear
    /// slider and sets up the first camera, pedals and rig. Awake has already run, so p and
    /// SceneChk are ready here.
    /// </summary>
    public void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run has car 0, which takes
        // the non-1/2 branches and the car rig.
        SaveData = PlayerPrefs.GetInt("btnnum");
        SaveData2 = PlayerPrefs.GetInt("carnum");
        // The int overload of Random.Range excludes its upper bound, so this is 0 or 1.
        randomvar = Random.Range(0, 2);
        // Setting Slider.value from code also raises onValueChanged, so every slider write in
        // Update, keysw and ButtonInvok runs ValueChangeCheck as well. The float argument is
        // dropped because the handler reads slider.value itself.
        slider.onValueChanged.AddListener((float _) =>ValueChangeCheck()); //滑块变更检查
        UpCamera.enabled = true; //上摄像机
        UpCameraAudioL.enabled = true; //音频
        DownCamera.enabled = false; //下摄像机
        DownCameraAudioL.enabled = false; //音频
        CanvasDOWN.SetActive(false); //下摄像机UI
        CanvasUP.SetActive(true); //上摄像机UI
        wiper1.SetActive(false); //wiper1 雨刷
        wiper2.SetActive(false); //wiper2 雨刷
        arrow1.color = p; //左侧方向灯
        arrow2.color = p; //右侧方向灯
        point11Trans.gameObject.SetActive(false); //点11
        // Cars other than 1 and 2 keep the clutch hidden, use brakePower 300 and set the two lever
        // objects and foot pointers to this pose. Cars 1 and 2 get the clutch, brakePower 0 and
        // the turned poses.
        if (SaveData2 != 1 && SaveData2 != 2)
        {
            imt.brakePower = 300f; //刹车开关
            AutoGearObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);  //autogearobj自动 
            StickGearObj.transform.localRotation = Quaternion.Euler(0f, 90f, 0f); //stickgearobj手动
            pointer7.transform.localRotation = Quaternion.Euler(0f, 180f, 90f); //pointer7箭头脚踩朝向
            pointer8.transform.localRotation = Quaternion.Euler(0f, 180f, 90f); //pointer8箭头脚踩朝向
            CluchiObj.SetActive(false); //cluchiobj离合器
        }
        else //电动车
        {
            imt.brakePower = 0f; //刹车开关
            AutoGearObj.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);  //autogearobj自动 
            StickGearObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f); //stickgearobj手动
            pointer7.transform.localRotation = Quaternion.Euler(90f, 180f, 90f); //pointer7箭头脚踩朝向
            pointer8.transform.localRotation = Quaternion.Euler(90f, 180f, 90f); //pointer8箭头脚踩朝向
            CluchiObj.SetActive(true); //cluchiobj离合器
        }
        // Seeding SpeedCom with the current speed means speedtext is first written when the speed
        // changes, not on the first frame.
        SpeedCom = imt.currentSpeed;//速度
        // Street flow: the minimap and scrollp are shown. While scrollp is active the 540-second
        // clock in Update does not run, and ButtonInvok does nothing.
        if(checkScene == 1) //街道
        {
            MiniMap1.SetActive(true); //小地图
            MiniMapPoint.SetActive(true); //小地图图标
            scrollp.SetActive(true);
            FadeOutGO.SetActive(true); //遮罩
            helptext.text = "请系带好您的安全带。"; //文本
            helptext.fontSize = 33; //字体大小
        }
        // Short flow: scrollp stays hidden, and Update hides the minimap on its first frame.
        if(checkScene == 0) //居航
        {
            scrollp.SetActive(false);
            FadeOutGO.SetActive(true); //遮罩
        }
        //当前测试的车
        if (SaveData2 == 12) // bike
        {
            CanvasCar.SetActive(false); //Canvas off
            CarPack.SetActive(false); //car off
            CarCamera.SetActive(false); // cam off
            CanvasBike.SetActive(true); //Canvas On
            BikePack.SetActive(true); //bike 
            BikeCamera.SetActive(true); //bicycle cam
        }
        else if (SaveData2 != 12)
        {
            CanvasCar.SetActive(true); //Canvas On
            CarPack.SetActive(true); //Car on
            CarCamera.SetActive(true); //cam on
            CanvasBike.SetActive(false); //bike off
            BikePack.SetActive(false); //bike
            BikeCamera.SetActive(false); //bicycle cam
        }
    }
    /// <summary>
    /// Runs before Start, so p, helptext and SceneChk are ready when Start and the first Update
    /// read them.
    /// </summary>
    public void Awake()
    {
        // Color's indexer maps 0 to 3 onto r, g, b and a.
        p[0] = 1f; //UI
        p[1] = 1f; //UI
        p[2] = 1f; //UI
        p[3] = 1f; //UI
        // AudioListener.pause is static, and Update sets it true whenever a penalty sound ends, so
        // it is cleared here before this scene plays anything.
        AudioListener.pause = false; //音频
        helptext.text = "请系带好您的安全带。"; //文本
        helptext.fontSize = 33; //字体大小
        SceneChk = PlayerPrefs.GetInt("SceneCheck"); //场景判断
    }
    /// <summary>
    /// Runs the whole test as a chain of if blocks, each testing audiovar, sounds and switch flags.
    /// Several blocks can fire in one frame in source order, so a step set early in the frame can
    /// be acted on by a later block in the same frame. The scene 0 block comes first, and the
    /// street blocks after it are skipped unless checkScene is 1.
    /// </summary>
    public void Update()
    { 
        breakon = imt.breakon; //刹车开, read by the stop-line triggers
        // The warning fires on the frame speed reaches 60 or more while the latch is clear, except
        // with SceneChk 4.
        if (imt.currentSpeed >= 60 && speedchk == 0 && SceneChk != 4) //速度达到60
        {
            speedchk = 1; 
            SpeedMessage(); 
        }
        // On Android the back button arrives as KeyCode.Escape, which opens the pause menu.
        if (Application.platform == RuntimePlatform.Android) 
        {
            if (Input.GetKeyDown(KeyCode.Escape)) //如果Esc键按下
            {
                pause(); //调用pause方法
            }
        }
        // Runs only in the frame the lever number changes, so the slider can still be moved on its
        // own between lever moves. Lever 0 sets slider 2, levers 1 to 5 set 3 and lever 6 sets 1.
        // For example, moving from 3 to 6 writes 1, ValueChangeCheck runs on that write, and
        // updategear then applies the value-1 settings if the sidegear flag is 1.
        if(StickGear != imt6.GearNum) //杆
        {
            if(imt6.GearNum == 0) //P
            {
                slider.value = 2f;
            }
            else if(imt6.GearNum == 1) //R
            {
                slider.value = 3f;
            }
            else if (imt6.GearNum == 2) //N
            {
                slider.value = 3f;
            }
            else if (imt6.GearNum == 3) //D
            {
                slider.value = 3f;
            }
            else if (imt6.GearNum == 4) //M
            {
                slider.value = 3f;
            }
            else if (imt6.GearNum == 5) //S
            {
                slider.value = 3f;
            }
            else if (imt6.GearNum == 6) //L
            {
                slider.value = 1f;
            }
            updategear(); //换挡
        }
        // Stored after the comparison so the next frame treats this frame's lever as the old
        // value.
        StickGear = imt6.GearNum;
        if (wipersw2 == 1) //雨刷检测
        {
            wiper(); //雨刷
        }
        // The != test only avoids rewriting 4 every frame once the timer is already back at 4.
        if (arrowlight1 == 1) //指示灯闪烁
        {
            mytimerArrow1 -= Time.deltaTime;
        }
        else if (arrowlight1 == 0 && mytimerArrow1 != 4f)
        {
            mytimerArrow1 = 4f;
        }
        if (arrowlight2 == 1) //指示灯闪烁
        {
            mytimerArrow2 -= Time.deltaTime;
        }
        else if (arrowlight2 == 0 && mytimerArrow2 != 4f)
        {
            mytimerArrow2 = 4f;
        }
        if (SpeedCom != imt.currentSpeed)//当前速度不等于速度
        {
            speedtext.text = imt.currentSpeed.ToString();
            SpeedCom = imt.currentSpeed;
        }
        // Short flow. Steps 1 to 6 cover belt, engine, sidegear flag, drive gear and left
        // indicator. After that this block waits for audiovar 28 with endboxc 1, and the parking
        // result comes from imt4.CRvarIn.
        if (checkScene == 0) //居航场景
        {
            // First frame only: hides the minimap and moves on to step 1.
            if (audiovar == 0)
            {
                audiovar = 1;
                MiniMap1.SetActive(false); //小地图关闭
                MiniMapPoint.SetActive(false); //小地图图标关闭
            }
            // Step 1 to 2 needs the belt on, the engine off and the bbic sound finished.
            if (audiovar == 1 && keyswnum == 0 && safeswnum == 1 && !bbic.isPlaying)
            {
                audiovar = 2;
                pointer2.SetActive(true); //点2开
                helptext.text = "请发动引擎。"; //文本
            }
            // Step 2 to 3 needs the engine flag while carenginAudio is still playing, which is the
            // moment just after keysw started the engine.
            if (audiovar == 2 && keyswnum == 1 && safeswnum == 1 && sidegearswnum == 0 && carenginAudio.isPlaying)
            {
                pointer2.SetActive(false); //点2关
                helptext.text = string.Empty;//文本删除
                audiovar = 3;
                pointer3.SetActive(true); //点3开
                helptext.text = "请放下手刹。";//文本
            }
            // Step 3 to 4 happens once the sidegear flag is 1 while the slider is not yet at 3.
            // Cars 1 and 2 are pointed at the clutch through pointer92 instead of pointer7 and
            // pointer9.
            if (audiovar == 3 && keyswnum == 1 && safeswnum == 1 && sidegearswnum == 1 && slider.value != 3f)
            {
                audiovar = 4;
                if (SaveData2 != 1 && SaveData2 != 2)
                {
                    helptext.text = "踩下刹车并换档至驾驶档。";
                    pointer3.SetActive(false); //点3关
                    pointer7.SetActive(true); //点7开
                    pointer9.SetActive(true); //点9开
                }
                else //电动车
                {
                    helptext.text = "踩下离合并换档至1档。";
                    pointer3.SetActive(false); //点3关
                    pointer92.SetActive(true); //点92开
                }
            }
            // Step 4 to 5 happens once the slider reaches 3; all gear pointers are swapped for the
            // indicator pointer.
            if (audiovar == 4 && keyswnum == 1 && safeswnum == 1 && sidegearswnum == 1 && slider.value == 3f)
            {
                audiovar = 5;
                helptext.text = "打开左转向灯，开始驾驶。";
                pointer7.SetActive(false); //点7关
                pointer9.SetActive(false); //点9关
                pointer92.SetActive(false); //点92关
                pointer11.SetActive(true); //点11开
            }
            // Step 5 to 6 happens once the left indicator is on. Nothing in this block moves
            // audiovar on from 6.
            if (audiovar == 5 && keyswnum == 1 && safeswnum == 1 && sidegearswnum == 1 && slider.value == 3f && arrowlight1 == 1)
            {
                audiovar = 6;
                helptext.text = string.Empty;//文本删除
                pointer11.SetActive(false);//点11关
            }
            // Parking stage: plays endment1, asks for the right indicator and opens a 60-second
            // window.
            if (audiovar == 28 && endboxc == 1)
            {
                pointer10.SetActive(true);//点10开
                endment1.Play();//音效
                audiovar = 29;
                helptext.text = "打开右转向灯，停车。";
                mytimer10 = 60f;
            }
            // Runs once, because hiding pointer10 makes its own activeInHierarchy test fail on
            // later frames. audiovar stays 29, so the timer and checks below keep running.
            if (audiovar == 29 && endboxc == 1 && arrowlight1 == 0 && arrowlight2 == 1 && pointer10.activeInHierarchy)
            {
                pointer10.SetActive(false);//点10关
                pointer3.SetActive(true);//点3开
                if (SaveData2 != 1 && SaveData2 != 2)
                {
                    pointer8.SetActive(true); //点8开
                    pointer9.SetActive(true); //点9开
                    helptext.text = "拉起手刹，并换档至停车档。";
                }
                else //电动车
                {
                    pointer92.SetActive(true);
                    helptext.text = "拉起手刹，并换档至1档或倒车档。";
                    helptext.fontSize = 33; //字体大小
                }
                
            }
            // The guard stops the countdown once the timer has gone below zero. For example 42.378
            // shows as 42:37.
            if (audiovar == 29 && !(mytimer10 < 0))
            {
                mytimer10 -= Time.deltaTime;
                seconds = (int)(mytimer10 % 60);
                fraction = (int)((mytimer10 * 100) % 100);
                timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00"); //计时器
            }
            if (SaveData2 != 1 && SaveData2 != 2) //普通车
            {
                // Parked with slider 0 and sidegear flag 0 inside the window. imt4.CRvarIn 3 ends
                // the test through EndInvoke. Any other value gives code 50, which freezes time
                // and shows all three panel buttons.
                if (audiovar == 29 && slider.value == 0 && sidegearswnum == 0 && !(mytimer10 < 0))
                {
                    if (imt4.CRvarIn == 3)
                    {
                        audiovar = 30;
                        helptext.text = "已结束所有测试。";
                        timertext.text = string.Empty;
                        // Invoke counts scaled time, so EndInvoke runs one second after time is
                        // running again.
                        Invoke("EndInvoke", 1f);
                    }
                    else
                    {
                        gamjumwin(50);
                        silkyuck.Play();
                        helptext.text = "未停入停车线，测试不合格。";
                        helptext.fontSize = 30; //字体大小
                        timertext.text = string.Empty;
                    }
                }
                // Window over without slider 0 and sidegear flag 0: code 3 is shown and EndInvoke
                // still grades the run. Code 3 takes no points by itself.
                if (audiovar == 29)
                {
                    if ((slider.value != 0 || sidegearswnum != 0) && !(mytimer10 > 0))
                    {
                        gamjumwin(3);
                        gamjum.Play();
                        audiovar = 30;
                        helptext.text = "已结束所有测试。";
                        timertext.text = string.Empty;
                        Invoke("EndInvoke", 1f);
                    }
                }
            }
            else //电动车
            {
                // Cars 1 and 2 treat lever numbers 1 and 6 as the parked state instead of slider
                // 0; the rules are otherwise the same as above.
                if(audiovar == 29)
                {
                    if(imt6.GearNum == 1 || imt6.GearNum == 6)
                    {
                        if(sidegearswnum == 0 && !(mytimer10 < 0))
                        {
                            if (imt4.CRvarIn == 3)
                            {
                                audiovar = 30;
                                helptext.text = "已结束所有测试。";
                                timertext.text = string.Empty;
                                Invoke("EndInvoke", 1f);
                            }
                            else
                            {
                                gamjumwin(50);
                                silkyuck.Play();
                                helptext.text = "未停入停车线，测试不合格。";
                                helptext.fontSize = 30; //字体大小
                                timertext.text = string.Empty;
                            }
                        }
                    }
                }
                if (audiovar == 29)
                {
                    if (((imt6.GearNum != 1 && imt6.GearNum != 6) || sidegearswnum != 0) && !(mytimer10 > 0))
                    {
                        gamjumwin(3);
                        gamjum.Play();
                        audiovar = 30;
                        helptext.text = "已结束所有测试。";
                        timertext.text = string.Empty;
                        Invoke("EndInvoke", 1f);
                    }
                }
            }
        }
        // Everything below belongs to the street flow only.
        if (checkScene != 1)
        {
            return;
        }
        // Also stops while time is frozen, because Time.deltaTime is 0 then.
        if (!scrollp.activeInHierarchy)
        {
            mytimer540 -= Time.deltaTime; //计时器
        }
        // Below zero, code 51 takes 3 points, and resetting to 5 seconds repeats the charge every
        // 5 seconds of running time. For example, 10 seconds past the limit has cost charges at 0,
        // 5 and 10 seconds, 9 points in all.
        if (!(mytimer540 >= 0)) //测试超时
        {
            gamjumwin(51);
            gamjum.Play();
            helptext.text = "超过规定时间。";
            helptext.fontSize = 30; //字体大小
            mytimer540 = 5f;
        }
        //速度检查
        if(imt.currentSpeed > 20 && SpeedVar2 == 0)
        {
            gamjumwin(16);
            gamjum.Play();
            SpeedVar2 = 1;
            helptext.text = "请减速至20千米每小时以下。";
            Invoke("SpeedIvk", 5f);
        }
        // The slider is held at 0 while the belt instruction plays.
        if (safebeltAudio.isPlaying) //系带安全带音效播放时
        {
            slider.value = 0;
        }
        // First half of the freeze handshake: note that a penalty or ending sound has started.
        if (gamjum.isPlaying || silkyuck.isPlaying || endment2.isPlaying || endment3.isPlaying) //音效
        {
            if (gamjumkey == 0)
            {
                gamjumkey = 1;
            }
        }
        // Second half: once all four sounds have stopped after one of them started, and OK has not
        // been pressed since the last gamjumwin, time freezes and audio pauses. && binds tighter
        // than ||, so endvar 1 alone takes the first branch; both branches freeze, and the first
        // also clears endvar.
        if (!gamjum.isPlaying && !silkyuck.isPlaying && !endment2.isPlaying && !endment3.isPlaying && gamjumkey == 1 && gamjumokchk == 0)
        {
            gamjumkey = 0;
            if(TvarChk == 0 && Tvar == 4 && imt5.GvarIn == 6 || endvar == 1) 
            {
                Time.timeScale = 0f;
                endvar = 0;
            }
            else
            {
                Time.timeScale = 0f;
            }
            AudioListener.pause = true;
        }
        // The belt instruction started by safebeltswf moves the street flow from step 0 to 1.
        if (safebeltAudio.isPlaying && audiovar == 0)
        {
            audiovar = 1;
            helptext.text = "请按照指示进行操作。";
            helptext.fontSize = 30; //字体大小
        }
        // After the belt audio, with the engine still off. On the first frame (AniImsi 0) it sets
        // keyready and shows pointer2, so keysw cannot start the engine earlier in this flow.
        // mytimer5sec then counts down the 5 seconds.
        if (!safebeltAudio.isPlaying && audiovar == 1 && keyswnum != 1)
        {
            if (AniImsi == 0)
            {
                keyready = 1;
                pointer1.SetActive(false); //点1关
                pointer2.SetActive(true); //点2开
                pointer3.SetActive(false); //点3关
                pointer4.SetActive(false); //点4关
                pointer5.SetActive(false); //点5关
                pointer6.SetActive(false); //点6关
                helptext.text = "请发动引擎。"; //文本
                AniImsi = 1;
                AudioSkip.SetActive(false);
            }
            mytimer5sec -= Time.deltaTime;
            seconds = (int)(mytimer5sec % 60);
            fraction = (int)((mytimer5sec * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // Step 112 is a replayed engine reminder; the countdown restarts only after engin10sec has
        // finished.
        if (!engin10sec.isPlaying && audiovar == 112)
        {
            mytimer5sec -= Time.deltaTime;
            seconds = (int)(mytimer5sec % 60);
            fraction = (int)((mytimer5sec * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00"); 
        }
        // timesvar starts at 1, so the first and second expiries replay engin10sec (timesvar
        // becomes 2, then 3). Resetting mytimer5sec to 5 means the failure block below sees a
        // positive timer in the same frame, so the two never fire together.
        if (!(mytimer5sec > 0))
        {
            if (audiovar == 1 || audiovar == 112)
            {
                if (timesvar <= 2 && keyswnum != 1)
                {
                    AudioSkip.SetActive(false); //跳过语音关
                    engin10sec.Play(); //引擎提示音效开
                    helptext.text = "请发动引擎。";//文本
                    timertext.text = string.Empty;//计时器文字删除
                    mytimer5sec = 5f;
                    timesvar++;
                    audiovar = 112; //引擎音效
                }
            }
        }
        if (!(mytimer5sec > 0))
        {
            if (audiovar == 1 || audiovar == 112)
            {

                // Third expiry with timesvar 3: code 47 ends the run with all panel buttons. No
                // block in Update tests step 4444, so the flow stops there.
                if (timesvar == 3 && !silkyuck.isPlaying && keyswnum != 1) //没有发动引擎
                {
                    gamjumwin(47);
                    silkyuck.Play();
                    timesvar++;
                    helptext.text = "未发动引擎。"; //文本
                    helptext.fontSize = 30; //字体大小
                    timertext.text = string.Empty;//计时器文字删除
                    audiovar = 4444; //没有发动引擎
                }
            }
        }
        //发动引擎
        if(audiovar == 1 || audiovar == 112) 
        {
            if(timesvar <= 3 && keyswnum == 1 && carenginAudio.isPlaying)
            {
                helptext.text = "已发动引擎。";//文本
                 if(AniImsi == 1)
                {
                    timertext.text = string.Empty; //计时器文字删除
                    mytimer10 = 10f;
                    AniImsi = 2;
                    audiovar = 2;
                    timesvar = 4;
                    AudioSkip.SetActive(false);  //跳过语音关
                }
            }
        }
        // Step 2 waits for the engine start sound to end, then plays the gear instruction for this
        // car type and offers the skip button. mytimer10 is set here, but step 3 does not count it
        // down.
        if (audiovar == 2 && keyswnum == 1 && !carenginAudio.isPlaying)
        {
            ddingdong.Play();
            pointer1.SetActive(false); //点1关
            pointer2.SetActive(false); //点2关
            pointer3.SetActive(false); //点3关
            pointer4.SetActive(false); //点4关
            pointer5.SetActive(false); //点5关
            pointer6.SetActive(false); //点6关
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                geartest.Play();
                AudioSkip.SetActive(true); //跳过语音开
            }
            else //电动车
            {
                geartest1jong.Play();
                AudioSkip.SetActive(true); //跳过语音开
            }
            audiovar = 3;
            helptext.text = "请按照指示进行操作。";//文本
            helptext.fontSize = 30; //字体大小
            timertext.text = string.Empty;//计时器文字删除
            mytimer10 = 5f;
        }
        //换挡测试
        if (geartest.isPlaying || geartest1jong.isPlaying) //如果是其中一个音效正在播放中
        {
            if (slider.value != 0f)//如果滑块数值不等于0
            {
                AudioSkip.SetActive(false); //跳过语音关
                score -= 5;//减5分
                scoretext.text = score.ToString(); //调用score.ToString()计分方法
                gamjumsw = 1;
                geartest.Stop();
                gamjumwin(1);
                gamjum.Play();
                audiovar = 7;
                helptext.text = "请在规定时间内完成换档操作。";
                helptext.fontSize = 28; //字体大小
                timertext.text = string.Empty; //删除计时器文本
                // Reset sequence. With keyswnum 0, every switch handler below takes its off path
                // or does nothing, so all controls end up off. dangerSW runs before allowlightSW
                // and allowlightSW2 because their off paths need dangerlight 0. keyswnum is then
                // put back to 1, so the engine stays on. Each call also plays Button1.
                keyswnum = 0;
                sidegearsw();
                lightSW();
                lightupSW();
                wiperSW();
                dangerSW();
                allowlightSW();
                allowlightSW2();
                keyswnum = 1;
            }
        }
        // Gear-stage misuse check, active only without a chapter (Buttoncheck 100 or 0). Any other
        // control in use during the engine sound or steps 3 to 5 takes 5 points with code 2 and
        // jumps to step 7, and gamjumsw keeps it from firing twice.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (Buttoncheck == 100 || Buttoncheck == 0)//100或0  
            {        
                if (carenginAudio.isPlaying || audiovar == 3 || audiovar == 4 || audiovar == 5) //如果引擎开始播放中
                {
                    if (gamjumsw == 0)
                    {
                        if (arrowlight1 == 1 || arrowlight2 == 1 || dangerlight == 1 || wipersw2 == 1 || lightsw == 1 || lightupsw == 1 || sidegearswnum == 1 || imt.MotorInputTouch == 1f)
                        {
                        AudioSkip.SetActive(false); //跳过语音关
                        score -= 5;//减5分
                        scoretext.text = score.ToString(); 
                        gamjumsw = 1;
                        geartest.Stop();
                        gamjumwin(2);
                        gamjum.Play();
                        audiovar = 7;
                        helptext.text = "请在规定时间内完成换挡操作。";
                        helptext.fontSize = 28; //字体大小
                        timertext.text = string.Empty; //计时器文字删除
                        keyswnum = 0;
                        sidegearsw();
                        lightSW();
                        lightupSW();
                        wiperSW();
                        dangerSW();
                        allowlightSW();
                        allowlightSW2();
                        keyswnum = 1;
                        }
                    }
                }
            }
        }
        // Steps 7 and 8 hold the slider at 0 for cars other than 1 and 2.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (audiovar == 7 || audiovar == 8)
            {
                if(slider.value != 0)
                {
                    slider.value = 0;
                }
            }
        }
        // Gear instruction over and time running: step 4 gives 10 seconds to reach slider 3, or
        // lever 6 for cars 1 and 2.
        if (audiovar == 3 && !geartest.isPlaying && !geartest1jong.isPlaying && Time.timeScale == 1f)
        {
            if (SaveData2 != 1 && SaveData2 != 2) //普通车
            {
                pointer7.SetActive(true); //点7开
                pointer9.SetActive(true); //点9开
                audiovar = 4;
                mytimer10 = 10f;
                timertext.text = string.Empty; //计时器文字删除
                helptext.text = "踩下刹车以更换挡位。";
                AudioSkip.SetActive(false); //跳过语音关
            }
            else
            {
                pointer92.SetActive(true); //点92开
                audiovar = 4;
                mytimer10 = 10f;
                timertext.text = string.Empty; //计时器文字删除
                helptext.text = "踩下离合以更换挡位。";
                AudioSkip.SetActive(false); //跳过语音关
            }
        }
        // Steps 4 and 5 share one 10-second budget because step 5 does not reset mytimer10. If
        // drive was reached with 6 seconds left, the park gear must follow within those 6.
        if (audiovar == 4 || audiovar == 5)
        {
            if (!(mytimer10 < 0) && Time.timeScale == 1)
            {//不变速时候的倒计时
                mytimer10 -= Time.deltaTime;
                seconds = (int)(mytimer10 % 60);
                fraction = (int)((mytimer10 * 100) % 100);
                timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
            }
        }
        // Step 4 timeout takes 5 points with code 3, forces the slider to 0 and moves to step 5,
        // and gamjumvar 1 lets the light test start from there. ValueChangeCheck runs during the
        // write and turns 0 into 2 whenever imt.breakon reads 0, so the final slider value depends
        // on what brakeenter leaves in breakon.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (audiovar == 4 && !(mytimer10 > 0) && slider.value != 3f)
            {
                gamjum.Play();
                gamjumwin(3);
                audiovar = 5;
                gamjumvar = 1;
                helptext.text = "请在规定时间内完成换挡操作。";
                helptext.fontSize = 26; //字体大小
                timertext.text = string.Empty; //计时器文字删除
                imt.brakeenter();
                slider.value = 0f; //刹车档
                imt.brakeexit();
                score -= 5;//减5分
                scoretext.text = score.ToString();//调用score.ToString()计分方法
                pointer9.SetActive(false); //点9关
            }
        }
        else
        {
            if(audiovar == 4 && !(mytimer10 > 0) && imt6.GearNum != 6)
            {
                gamjum.Play();
                gamjumwin(3);
                audiovar = 5;
                gamjumvar = 1;
                helptext.text = "请在规定时间内完成换挡操作。";
                helptext.fontSize = 26; //字体大小
                timertext.text = string.Empty; //计时器文字删除
                slider.value = 0f; //刹车档
                score -= 5;//减5分
                scoretext.text = score.ToString();//调用score.ToString()计分方法
                pointer92.SetActive(false); //点92关
            }
        }
        // Slider 3 in time: bbic confirms, and step 5 asks for the park gear within the remaining
        // time.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (audiovar == 4 && !(mytimer10 <= 0) && slider.value == 3f)
            {
                bbic.Play();
                audiovar = 5;
                pointer7.SetActive(false); //点7关
                pointer8.SetActive(true); //点8开
                pointer9.SetActive(true); //点9开
                helptext.text = "请换档至停车档。";
            }
        }
        else
        {
            if(audiovar == 4 && !(mytimer10 <= 0) && imt6.GearNum == 6)
            {
                bbic.Play();
                audiovar = 5;
                pointer92.SetActive(true); //点92开
                helptext.text = "请换挡至空挡。";
            }
        }
        // Step 5 timeout takes the same penalty as step 4 and moves to step 6, leaving the slider
        // component disabled. The light test then starts through the gamjumvar branch.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (audiovar == 5 && !(mytimer10 > 0) && slider.value != 0)
            {
                slider.enabled = true;
                imt.brakeenter();
                slider.value = 0f;//刹车档
                imt.brakeexit();
                slider.enabled = false;
                gamjumwin(3);
                gamjum.Play();
                audiovar = 6;
                pointer7.SetActive(false); //点7关
                pointer8.SetActive(false); //点8关
                pointer9.SetActive(false); //点9关
                gamjumvar = 1;
                helptext.text = "请在规定时间内完成换挡操作。";
                helptext.fontSize = 30; //字体大小
                timertext.text = string.Empty; //计时器文字删除
                score -= 5;//减5分
                scoretext.text = score.ToString();//调用score.ToString()计分方法
            }
        }
        else
        {
            // The version for cars 1 and 2 adds gamjumvar != 1, so a run that already timed out at
            // step 4 is not charged again here.
            if(audiovar == 5 && gamjumvar != 1 && !(mytimer10 > 0) && imt6.GearNum != 0)
            {
                slider.enabled = true;
                imt.brakeenter();
                slider.value = 0f;//刹车档
                imt.brakeexit();
                slider.enabled = false;
                gamjumwin(3);
                gamjum.Play();
                audiovar = 6;
                pointer7.SetActive(false); //点7关
                pointer8.SetActive(false); //点8关
                pointer92.SetActive(false); //点92关
                gamjumvar = 1;
                helptext.text = "请在规定时间内完成换挡操作。";
                helptext.fontSize = 26; //字体大小
                timertext.text = string.Empty; //计时器文字删除
                score -= 5;//减5分
                scoretext.text = score.ToString();//调用score.ToString()计分方法
            }
        }
        // Slider 0 within the remaining time completes the gear test with ddingdong and moves to
        // step 7.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (audiovar == 5 && !(mytimer10 <= 0) && slider.value == 0f)
            {
                ddingdong.Play();
                audiovar = 7;
                pointer7.SetActive(false); //点7关
                pointer8.SetActive(false); //点8关
                pointer9.SetActive(false); //点9关
                timertext.text = string.Empty; //计时器文字删除
            }
        }
        else
        {
            if(audiovar == 5 && !(mytimer10 <= 0) && imt6.GearNum == 0)
            {
                ddingdong.Play();
                audiovar = 7;
                pointer7.SetActive(false); //点7关
                pointer8.SetActive(false); //点8关
                pointer92.SetActive(false); //点92关
                timertext.text = string.Empty; //计时器文字删除
            }
        }
        //车灯测试
        if ((audiovar == 7 && !gamjum.isPlaying && Time.timeScale == 1) || Time.timeScale == 1 && gamjumvar == 1 && !gamjum.isPlaying && (audiovar == 5 || audiovar == 6))
        {
            junjolight.Play();
            AudioSkip.SetActive(true); //跳过语音开
            helptext.text = "请按照指示进行操作。";//文本
            helptext.fontSize = 30; //字体大小
            gamjumsw = 0;
            audiovar = 8;
            timertext.text = string.Empty; //计时器文字删除
            pointer7.SetActive(false); //点7关
            pointer8.SetActive(false); //点8关
            pointer9.SetActive(false); //点9关
        }
        // Step 8 waits for the junjolight instruction, then gives 5 seconds to switch the
        // headlights on.
        if (audiovar == 8 && !junjolight.isPlaying && Time.timeScale == 1)
        {
            pointer4.SetActive(true); //点4开
            AudioSkip.SetActive(false); //跳过语音关
            mytimer10 = 5f;
            audiovar = 9;
            helptext.text = "打开前车灯。";
            timertext.text = string.Empty; //计时器文字删除
        }
        if (audiovar == 9 && !junjolight.isPlaying)
        {
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // Headlights on in time: step 10 asks for high beam with a fresh 5 seconds.
        if (lightsw == 1 && audiovar == 9 && !junjolight.isPlaying && !(mytimer10 <= 0))
        {
            bbic.Play();
            AudioSkip.SetActive(false); //跳过语音关
            pointer4.SetActive(false); //点4关
            sanglight.Play();
            audiovar = 10;
            mytimer10 = 5f;
            helptext.text = "打开远光灯。";//文本
            timertext.text = string.Empty; //计时器文字删除
        }
        // Step 9 timeout takes 5 points and jumps to step 13, skipping the rest of the light test.
        if (lightsw == 0 && audiovar == 9 && !junjolight.isPlaying && !(mytimer10 >= 0))
        {
            gamjumwin(3);
            gamjum.Play();
            timertext.text = string.Empty; //计时器文字删除
            audiovar = 13;
            pointer4.SetActive(false); //点4关
            pointer5.SetActive(false); //点5关
            helptext.text = "请在规定时间内打开前车灯。";
            helptext.fontSize = 30; //字体大小
            timertext.text = string.Empty; //计时器文字删除
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
        }
        // The step 10 countdown starts only after sanglight ends, so the speech is not counted
        // against the driver.
        if (audiovar == 10 && !sanglight.isPlaying)
        {
            pointer5.SetActive(true); //点5开
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // Step 10 timeout. lightSW is called while lightsw is 1, which takes its off path and puts
        // the headlights out before the jump to step 13.
        if (lightupsw == 0 && audiovar == 10 && !sanglight.isPlaying && !(mytimer10 >= 0))
        {
            gamjumwin(3);
            gamjum.Play();
            audiovar = 13;
            pointer4.SetActive(false); //点4关
            pointer5.SetActive(false); //点5关
            lightSW();
            helptext.text = "未能按时完成远光灯操作。";
            helptext.fontSize = 30; //字体大小
            timertext.text = string.Empty; //计时器文字删除
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
        }
        //照明区域
        if (lightupsw == 1 && audiovar == 10 && !sanglight.isPlaying && !(mytimer10 <= 0))
        {
            bbic.Play();
            pointer5.SetActive(false); //点5关
            halight.Play();
            audiovar = 11;
            mytimer10 = 5f;
            helptext.text = "请打开近光灯。";
            timertext.text = string.Empty; //计时器文字删除
        }
        // Step 11 timeout while still on high beam: lightupSW with lightupsw 1 takes its off path.
        if (lightsw == 0 && audiovar == 11 && !halight.isPlaying && !(mytimer10 >= 0))
        {
            gamjumwin(3);
            gamjum.Play();
            audiovar = 13;
            pointer3.SetActive(false); //点3关
            pointer4.SetActive(false); //点4关
            lightupSW();
            helptext.text = "未能按时打开近光灯。";
            helptext.fontSize = 30; //字体大小
            timertext.text = string.Empty; //计时器文字删除
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
        }
        // Dipped beam at step 11 moves to step 12 without resetting mytimer10, so steps 11 and 12
        // share the 5 seconds given at step 11.
        if (lightsw == 1 && audiovar == 11 && !halight.isPlaying)
        {
            bbic.Play();
            audiovar = 12;
            helptext.text = "请关闭前车灯。";
            timertext.text = string.Empty; //计时器文字删除
        }
        if ((audiovar == 12 || audiovar == 11) && !halight.isPlaying)
        {
            pointer4.SetActive(true); //点4开
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // Both beams off within the shared time ends the light test at step 13 without a penalty.
        if (lightupsw == 0 && lightsw == 0 && audiovar == 12 && !halight.isPlaying && !(mytimer10 <= 0))
        { 
            ddingdong.Play();
            audiovar = 13;
            pointer4.SetActive(false); //点4关
            timertext.text = string.Empty; //计时器文字删除
        }
        // Step 12 timeout: whichever beam is still on is switched off through its own handler's
        // off path.
        if ((lightsw == 1 || lightupsw == 1) && audiovar == 12 && !ddingdong.isPlaying && !(mytimer10 >= 0))
        {
            gamjumwin(3);
            gamjum.Play();
            audiovar = 13;
            pointer4.SetActive(false); //点4关
            pointer5.SetActive(false); //点5关
            if (lightupsw == 1)
            {
                lightupSW(); //远光灯关
            }
            else
            {
                lightSW();
            }
            helptext.text = "未能按时完成近光灯操作。";
            helptext.fontSize = 30; //字体大小
            timertext.text = string.Empty; //计时器文字删除
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
        }
        // Switching a light on during the junjolight instruction (step 8) counts as acting early.
        // It takes 5 points with code 1, stops all light speech, runs the reset sequence and jumps
        // to step 13.
        if (!gamjum.isPlaying && junjolight.isPlaying)
        {
            if (lightsw == 1 || lightupsw == 1)
            {
                if (audiovar == 8)
                {
                    score -= 5;//减5分
                    scoretext.text = score.ToString();//调用score.ToString()计分方法
                    gamjumsw = 1;
                    junjolight.Stop();
                    halight.Stop();
                    sanglight.Stop();
                    gamjumwin(1);
                    gamjum.Play();
                    audiovar = 13;
                    helptext.text = "未能按时完成前车灯操作。";
                    timertext.text = string.Empty; //计时器文字删除
                    pointer4.SetActive(false); //点4关
                    pointer5.SetActive(false); //点5关
                    keyswnum = 0;
                    sidegearsw();
                    lightSW();
                    lightupSW();
                    wiperSW();
                    dangerSW();
                    allowlightSW();
                    allowlightSW2();
                    keyswnum = 1;
                }
            }
        }
        // Light-stage misuse: any control other than the lights during steps 8 to 12 takes 5
        // points and jumps to step 13. The slider test applies only to cars other than 1 and 2.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (!gamjum.isPlaying)
            {
                if (audiovar == 8 || audiovar == 9 || audiovar == 10 || audiovar == 11 || audiovar == 12)
                {
                    if (gamjumsw == 0)
                    {
                        if (arrowlight1 == 1 || arrowlight2 == 1 || dangerlight == 1 || wipersw2 == 1 || sidegearswnum == 1 || slider.value != 0 || imt.MotorInputTouch == 1f)
                        {
                            slider.enabled = true;
                            imt.brakeenter();
                            slider.value = 0f;//刹车档
                            imt.brakeexit();
                            slider.enabled = false;
                            score -= 5;//减5分
                            scoretext.text = score.ToString();//调用score.ToString()计分方法
                            gamjumsw = 1;
                            junjolight.Stop();
                            halight.Stop();
                            sanglight.Stop();
                            gamjumwin(2);
                            gamjum.Play();
                            audiovar = 13;
                            helptext.text = "未能按时完成前车灯操作。";
                            timertext.text = string.Empty; //计时器文字删除
                            pointer4.SetActive(false); //点4关
                            pointer5.SetActive(false); //点5关
                            keyswnum = 0;
                            sidegearsw();
                            lightSW();
                            lightupSW();
                            wiperSW();
                            dangerSW();
                            allowlightSW();
                            allowlightSW2();
                            keyswnum = 1;
                        }
                    }
                }
            }
        }
        else //电动车
        {
            if (!gamjum.isPlaying)
            {
                if (audiovar == 8 || audiovar == 9 || audiovar == 10 || audiovar == 11 || audiovar == 12)
                {
                    if (gamjumsw == 0)
                    {
                        if (arrowlight1 == 1 || arrowlight2 == 1 || dangerlight == 1 || wipersw2 == 1 || sidegearswnum == 1 || imt.MotorInputTouch == 1f)
                        {
                            slider.enabled = true;
                            imt.brakeenter();
                            slider.value = 0f;//刹车档
                            imt.brakeexit();
                            slider.enabled = false;
                            score -= 5;//减5分
                            scoretext.text = score.ToString();//调用score.ToString()计分方法
                            gamjumsw = 1;
                            junjolight.Stop();
                            halight.Stop();
                            sanglight.Stop();
                            gamjumwin(2);
                            gamjum.Play();
                            audiovar = 13;
                            helptext.text = "未能按时完成前车灯操作。";
                            timertext.text = string.Empty; //计时器文字删除
                            pointer4.SetActive(false); //点4关
                            pointer5.SetActive(false); //点5关
                            keyswnum = 0;
                            sidegearsw();
                            lightSW();
                            lightupSW();
                            wiperSW();
                            dangerSW();
                            allowlightSW();
                            allowlightSW2();
                            keyswnum = 1;
                        }
                    }
                }
            }

        }
        //转向灯
        if (arrowlight1 == 0 && arrowlight2 == 0 && audiovar == 13 && !ddingdong.isPlaying && !gamjum.isPlaying)
        {
            timertext.text = string.Empty; //计时器文字删除
            if (randomvar == 0)
            {
                arrowlightleft.Play();
                // Only the left case also resets the slider to 0.
                slider.value = 0f; //刹车档
                gamjumsw = 0;
                helptext.text = "请按照指示打开转向灯。";
            }
            else if (randomvar == 1)
            {
                arrowlight.Play();
                gamjumsw = 0;
                helptext.text = "请按照指示打开转向灯。";
            }
            audiovar = 14;
            mytimer10 = 5f;
        }
        // Counts down after the instruction ends and shows pointer11 for the left test or
        // pointer10 for the right. It stops while time is frozen.
        if (audiovar == 14 && !arrowlightleft.isPlaying && !arrowlight.isPlaying && !ddingdong.isPlaying && !gamjum.isPlaying && Time.timeScale == 1)
        {
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
            if (randomvar == 0)
            {
                pointer11.SetActive(true); //点11开
            }
            if (randomvar == 1)
            {
                pointer10.SetActive(true); //点10开
            }
        }
        // The left test passes only with left on and right off inside the 5 seconds; the right
        // test below mirrors it.
        if (randomvar == 0 && arrowlight1 == 1 && arrowlight2 == 0 && audiovar == 14 && !arrowlight.isPlaying && !(mytimer10 <= 0))
        {
            bbic.Play();
            audiovar = 15;
            mytimer10 = 5f;
            timertext.text = string.Empty; //计时器文字删除
            pointer10.SetActive(false); //点10关
            pointer11.SetActive(false); //点11关
        }
        if (randomvar == 1 && arrowlight1 == 0 && arrowlight2 == 1 && audiovar == 14 && !arrowlight.isPlaying && !(mytimer10 <= 0))
        {
            bbic.Play();
            audiovar = 15;
            mytimer10 = 5f;
            timertext.text = string.Empty; //计时器文字删除
            pointer10.SetActive(false); //点10关
            pointer11.SetActive(false); //点11关
        }
        // Step 14 timeout takes 5 points and runs the reset sequence; step 17 skips the switch-off
        // part.
        if (audiovar == 14 && !arrowlightleft.isPlaying && !arrowlight.isPlaying && !(mytimer10 >= 0))
        {
            gamjumwin(3);
            gamjum.Play();
            audiovar = 17;
            pointer10.SetActive(false); //点10关
            pointer11.SetActive(false); //点11关
            helptext.text = "未能按时完成转向操作。";
            timertext.text = string.Empty; //计时器文字删除
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            keyswnum = 0;
            sidegearsw();
            lightSW();
            lightupSW();
            wiperSW();
            dangerSW();
            allowlightSW();
            allowlightSW2();
            keyswnum = 1;
        }
        // After bbic confirms, step 16 asks for the indicator to be switched off, using the 5
        // seconds set on success.
        if (audiovar == 15 && !bbic.isPlaying)
        {
            arrowlightoff.Play();
            audiovar = 16;
            helptext.text = "请关闭转向灯。"; //文本
            timertext.text = string.Empty; //计时器文字删除
        }
        if (audiovar == 16 && !arrowlightoff.isPlaying)
        {
            if (randomvar == 0)
            {
                pointer11.SetActive(true); //点11开
            }
            if (randomvar == 1)
            {
                pointer10.SetActive(true); //点10开
            }
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // Both indicators off in time: ddingdong and step 17.
        if (arrowlight1 == 0 && arrowlight2 == 0 && audiovar == 16 && !arrowlightoff.isPlaying && !(mytimer10 <= 0))
        {
            ddingdong.Play();
            audiovar = 17;
            pointer10.SetActive(false); //点10关
            pointer11.SetActive(false); //点11关
            helptext.text = string.Empty;//文本删除
            timertext.text = string.Empty; //计时器文字删除
        }
        // A step 16 timeout is charged only while an indicator is still on.
        if (audiovar == 16 && !arrowlightoff.isPlaying && !(mytimer10 >= 0))
        {
            if(arrowlight1 == 1 || arrowlight2 == 1)
            {
                gamjumwin(3);
                gamjum.Play();
                audiovar = 17;
                pointer10.SetActive(false); //点10关
                pointer11.SetActive(false); //点11关
                arrowlight2 = 0;
                // The flags are 0, so the switch-off calls below leave the blinking alone: it is
                // stopped here, and dangerSW's off path puts the lenses out.
                StopCoroutine("allowlight2");
                arrowlight1 = 0;
                StopCoroutine("allowlight");
                helptext.text = "未能按时完成转向操作。";
                timertext.text = string.Empty; //计时器文字删除
                score -= 5;//减5分
                scoretext.text = score.ToString();//调用score.ToString()计分方法
                keyswnum = 0;
                sidegearsw();
                lightSW();
                lightupSW();
                wiperSW();
                dangerSW();
                allowlightSW();
                allowlightSW2();
                keyswnum = 1;
            }
        }
        // Indicator-stage misuse: switching off during the off instruction, switching on during an
        // on instruction, or using any other control during steps 13 to 16. Each takes 5 points
        // with code 1 and moves to step 17. The version for cars 1 and 2 drops the slider test.
        if (SaveData2 != 1 && SaveData2 != 2) //普通车
        {
            if (arrowlightoff.isPlaying && arrowlight1 == 0 && arrowlight2 == 0 || ((arrowlightleft.isPlaying || arrowlight.isPlaying) && (arrowlight1 == 1 || arrowlight2 == 1)) || ((audiovar == 13 || audiovar == 14 || audiovar == 15 || audiovar == 16) && gamjumsw == 0 && (lightsw == 1 || lightupsw == 1 || dangerlight == 1 || slider.value != 0 || wipersw2 == 1 || sidegearswnum == 1 || imt.breakon == 1 || imt.MotorInputTouch == 1f)))
            {
                slider.enabled = true;
                imt.brakeenter();
                slider.value = 0f;//刹车档
                imt.brakeexit();
                slider.enabled = false;
                score -= 5;//减5分
                scoretext.text = score.ToString();//调用score.ToString()计分方法
                gamjumsw = 1;
                arrowlightleft.Stop();
                arrowlight.Stop();
                arrowlightoff.Stop();
                gamjumwin(1);
                gamjum.Play();
                audiovar = 17;
                helptext.text = "未能按时完成转向操作。";
                timertext.text = string.Empty; //计时器文字删除
                pointer10.SetActive(false); //点10关
                pointer11.SetActive(false); //点11关
                keyswnum = 0;
                sidegearsw();
                lightSW();
                lightupSW();
                wiperSW();
                dangerSW();
                allowlightSW();
                allowlightSW2();
                keyswnum = 1;
            }
        }
        else
        {
            if (arrowlightoff.isPlaying && arrowlight1 == 0 && arrowlight2 == 0 || ((arrowlightleft.isPlaying || arrowlight.isPlaying) && (arrowlight1 == 1 || arrowlight2 == 1)) || ((audiovar == 13 || audiovar == 14 || audiovar == 15 || audiovar == 16) && gamjumsw == 0 && (lightsw == 1 || lightupsw == 1 || dangerlight == 1 || wipersw2 == 1 || sidegearswnum == 1 || imt.breakon == 1 || imt.MotorInputTouch == 1f)))
            {
                slider.enabled = true;
                imt.brakeenter();
                slider.value = 0f;//刹车档
                imt.brakeexit();
                slider.enabled = false;
                score -= 5;//减5分
                scoretext.text = score.ToString();//调用score.ToString()计分方法
                gamjumsw = 1;
                arrowlightleft.Stop();
                arrowlight.Stop();
                arrowlightoff.Stop();
                gamjumwin(1);
                gamjum.Play();
                audiovar = 17;
                helptext.text = "未能按时完成转向操作。";
                timertext.text = string.Empty; //计时器文字删除
                pointer10.SetActive(false); //点10关
                pointer11.SetActive(false); //点11关
                keyswnum = 0;
                sidegearsw();
                lightSW();
                lightupSW();
                wiperSW();
                dangerSW();
                allowlightSW();
                allowlightSW2();
                keyswnum = 1;
            }
        }
        //雨刷 
        if (audiovar == 17 && !ddingdong.isPlaying && !gamjum.isPlaying && Time.timeScale == 1)
        {
            wiperson.Play();
            slider.value = 0;//刹车档
            gamjumsw = 0;
            audiovar = 18;
            mytimer10 = 5f;
            helptext.text = "请按指示打开雨刷。"; //文本
        }
        if (audiovar == 18 && !wiperson.isPlaying)
        {
            mytimer10 -= Time.deltaTime;
            pointer6.SetActive(true); //点6开
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // Wipers on in time: bbic confirms, then steps 19 and 20 play the off instruction with a
        // new 5 seconds.
        if (wipersw2 == 1 && audiovar == 18 && !wiperson.isPlaying && !(mytimer10 <= 0))
        {
            bbic.Play();
            helptext.text = "请按指示关闭雨刷。";//文本
            audiovar = 19;
            mytimer10 = 5f;
            pointer6.SetActive(false); //点6关
            timertext.text = string.Empty; //计时器文字删除
        }
        // Step 18 timeout takes 5 points and moves to step 21, skipping the off part.
        if (audiovar == 18 && wipersw2 == 0 && !wiperson.isPlaying && !(mytimer10 >= 0))
        {
            gamjumwin(3);
            gamjum.Play();
            audiovar = 21;
            pointer6.SetActive(false); //点6关
            helptext.text = "未能按时完成雨刷操作。";
            timertext.text = string.Empty; //计时器文字删除
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
        }
        if (audiovar == 19 && !bbic.isPlaying)
        {
            wipersoff.Play();
            audiovar = 20;
            mytimer10 = 5f;
            helptext.text = "请按指示关闭雨刷。";//文本
            timertext.text = string.Empty; //计时器文字删除
        }
        if (audiovar == 20 && !wipersoff.isPlaying)
        {
            mytimer10 -= Time.deltaTime;
            pointer6.SetActive(true); //点6开
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // Step 20 timeout with the wipers still on takes 5 points; the wipers are left running.
        if (audiovar == 20 && wipersw2 == 1 && !wipersoff.isPlaying && !bbic.isPlaying && !(mytimer10 >= 0))
        {
            gamjumwin(3);
            gamjum.Play();
            audiovar = 21;
            pointer6.SetActive(false); //点6关
            helptext.text = "未能按时完成雨刷操作。";
            timertext.text = string.Empty; //计时器文字删除
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
        }
        // Wipers off in time: ddingdong and step 21.
        if (audiovar == 20 && wipersw2 == 0 && !wipersoff.isPlaying && !ddingdong.isPlaying && !(mytimer10 <= 0))
        {
            ddingdong.Play();
            audiovar = 21;
            pointer6.SetActive(false); //点6关
            helptext.text = string.Empty; //文本删除
            timertext.text = string.Empty; //计时器文字删除
        }
        // Wiper-stage misuse, following the indicator pattern. Acting during an instruction or
        // using another control during steps 18 to 20 takes 5 points with code 2 and moves to step
        // 21.
        if (wiperson.isPlaying && wipersw2 == 1 && gamjumsw == 0 || (wipersoff.isPlaying && wipersw2 == 0 && gamjumsw == 0) || ((audiovar == 18 || audiovar == 19 || audiovar == 20) && gamjumsw == 0 && (arrowlight1 == 1 || arrowlight2 == 1 || lightsw == 1 || lightupsw == 1 || dangerlight == 1 || slider.value != 0 || sidegearswnum == 1 || imt.breakon == 1 || imt.MotorInputTouch == 1f)))
        {
            slider.enabled = true;
            imt.brakeenter();
                slider.value = 0f;//刹车档
            imt.brakeexit();
            slider.enabled = false;
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumsw = 1;
            wiperson.Stop();
            wipersoff.Stop();
            gamjumwin(2);
            gamjum.Play();
            audiovar = 21;
            helptext.text = "未能按时完成雨刷操作。";
            timertext.text = string.Empty; //计时器文字删除
            pointer6.SetActive(false); //点6关
            keyswnum = 0;
            sidegearsw();
            lightSW();
            lightupSW();
            wiperSW();
            dangerSW();
            allowlightSW();
            allowlightSW2();
            keyswnum = 1;
        }
        // Chapter 0 ends after the wiper test. EndInvoke is scheduled, and step 999, which no
        // block tests, halts the flow. This check comes before the step 21 block, so the pull-off
        // section never starts in that chapter.
        if (Buttoncheck == 0 && audiovar == 21)
        {
            Invoke("EndInvoke", 0.1f);
            audiovar = 999;
        }
        // Pull-off section: the start1 and then start2 instructions, with the skip button offered.
        if (audiovar == 21 && !ddingdong.isPlaying && !gamjum.isPlaying)
        {
            start1.Play();
            AudioSkip.SetActive(true); //跳过语音开
            slider.value = 0;//刹车档
            gamjumsw = 0;
            audiovar = 22;
            helptext.text = "请根据指示进行操作。";
        }
        // timesvar is reused here as the start2 replay counter, starting from 1.
        if (audiovar == 22 && !start1.isPlaying)
        {
            start2.Play();
            audiovar = 23;
            mytimer10 = 10f;
            timesvar = 1;
            if (SaveData2 != 1 && SaveData2 != 2)
            {                
                helptext.text = "松开手刹，切换至行驶档。";
                AudioSkip.SetActive(false); //跳过语音关
                timertext.text = string.Empty; //计时器文字删除
            }
            else
            {                 
                helptext.text = "松开手刹，切换至1档。";
                AudioSkip.SetActive(false); //跳过语音关
                timertext.text = string.Empty; //计时器文字删除
            }
        }
        // Counts while start2 is silent and time is running. In the frame the timer crosses zero
        // it can be slightly negative: -0.03 gives seconds 0 and fraction -3, which is clamped so
        // the text reads 0:00.
        if (audiovar == 23 && !start2.isPlaying && timesvar != 4 && !(mytimer10 < 0) && Time.timeScale == 1)
        {
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            if (fraction < 0)
            {
                fraction = 0;
            }
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
            // The guide pointers are shown once, as AniImsi moves from 2 to 3.
            if (AniImsi == 2) 
            {
                pointer3.SetActive(true); //点3开
                pointer7.SetActive(true); //点7开
                if (SaveData2 != 1 && SaveData2 != 2)
                {
                    pointer9.SetActive(true); //点9开
                }
                else
                {
                    pointer92.SetActive(true); //点92开
                }
                AniImsi = 3; 
            }
        }
        // Time up without sidegear flag 1 and slider 3: start2 replays with 10 more seconds, at
        // most twice (timesvar 1 to 2, then 2 to 3).
        if (!(mytimer10 > 0) && audiovar == 23 && !gamjum.isPlaying && timesvar <= 2)
        {
            if (sidegearswnum == 0 || slider.value != 3f)
            {
                timertext.text = string.Empty; //计时器文字删除
                start2.Play();
                mytimer10 = 10f;
                timesvar += 1;
                helptext.text = "松开手刹，切换至行驶档。";
            }
        }
        // Third expiry: code 47 ends the run, and timesvar 4 stops both the countdown and this
        // block.
        if (!(mytimer10 > 0) && audiovar == 23 && timesvar == 3 && !silkyuck.isPlaying)
        {
            if (sidegearswnum == 0 || slider.value != 3f)
            {
                // GameObject.Find returns only an active object named Panel, while Transform.Find
                // also reaches inactive children by name.
                GameObject.Find("Panel").transform.Find("pointer6").gameObject.SetActive(false); //点6关
                GameObject.Find("Panel").transform.Find("pointer7").gameObject.SetActive(false); //点7关
                pointer3.SetActive(false); //点3关
                pointer7.SetActive(false); //点7关
                pointer9.SetActive(false); //点9关
                silkyuck.Play();
                timesvar += 1;
                gamjumwin(47);
                helptext.text = "未能按时完成规定的三项操作。";
                timertext.text = string.Empty; //计时器文字删除
            }
        }
        // Sidegear flag 1 and slider 3 in time: step 24 gives 15 seconds and asks for the left
        // indicator. mytimer5 is set to 300 here.
        if (sidegearswnum == 1 && audiovar == 23 && !bbic.isPlaying && timesvar <= 3 && !(mytimer10 <= 0) && slider.value == 3f)
        {
            ddingdong.Play();
            audiovar = 24;
            pointer3.SetActive(false); //点3关
            pointer7.SetActive(false); //点7关
            pointer9.SetActive(false); //点9关
            mytimer10 = 15f;
            mytimer5 = 300f;
            helptext.text = "打开左转向灯。";
            timertext.text = string.Empty; //计时器文字删除
            pointer11.SetActive(true); //点11开
        }
        if (audiovar == 24 && arrowlight1 == 1)
        {
            pointer11.SetActive(false); //点11关
        }
        // The hazard stop begins from step 24 or 22 once DolBalVar is 1 and ddingdong is silent.
        // Step 25 then allows 2 seconds to press the brake.
        if (audiovar == 24 || audiovar == 22)
        {
            if (!ddingdong.isPlaying && DolBalVar == 1)
            {
                dolbal.Play(); 
                audiovar = 25; 
                mytimer10 = 2f; 
                GameObject.Find("Panel").transform.Find("pointer12").gameObject.SetActive(true); //点12开
                GameObject.Find("Panel").transform.Find("pointer9").gameObject.SetActive(true); //点9开
                pointer12.SetActive(true); //点12开
                pointer9.SetActive(true); //点9开
                helptext.text = "停车，并打开故障灯。"; 
            }
        }
        // Touching the sidegear flag or the slider during the start instructions takes 5 points
        // with code 1. This reset leaves out sidegearsw, so the sidegear flag keeps its state.
        if (start1.isPlaying || start2.isPlaying)
        {
            if (sidegearswnum == 1 || slider.value != 0) 
            {
                if (gamjumsw == 0) 
                {
                    if (!start2.isPlaying || (sidegearswnum != 1 && slider.value == 0f || timesvar == 2 && timesvar == 3))
                    {
                        score -= 5;//减5分
                        scoretext.text = score.ToString();//调用score.ToString()计分方法
                        gamjumsw = 1;
                        gamjumwin(1);
                        gamjum.Play(); 
                        helptext.text = "请继续操作。"; 
                        pointer5.SetActive(false); //点5关
                        keyswnum = 0;
                        lightSW();
                        lightupSW();
                        wiperSW();
                        dangerSW();
                        allowlightSW();
                        allowlightSW2();
                        keyswnum = 1; 
                    }
                }
            }
        }
        // Engine off during steps 23 to 27: code 17 takes 5 points once. EnginChk clears AniImsi2
        // ten seconds of running time later, so a stalled engine is charged again every ten
        // seconds.
        if (audiovar == 23 || audiovar == 24 || audiovar == 25 || audiovar == 26 || audiovar == 27)
        {
            if (keyswnum != 1 && AniImsi2 == 0)
            { 
                gamjumwin(17);
                gamjum.Play();
                helptext.text = "发动引擎。"; 
                AniImsi2 = 1; 
                Invoke("EnginChk", 10f);
            }
        }
        if (audiovar == 25 && !(mytimer10 < 0))
        {
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // No brake within the 2 seconds: code 4 shows the text, this block takes the 10 points,
        // and step 26 follows.
        if (audiovar == 25 && !(mytimer10 > 0) && imt.breakon == 0)
        {
            gamjumwin(4);
            gamjum.Play();
            helptext.text = "未能完成故障处理操作。";
            timertext.text = string.Empty; //计时器文字删除
            audiovar = 26;
            pointer12.SetActive(false); //点12关
            pointer9.SetActive(false); //点9关
            score -= 10;//减10分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
        }
        // Brake in time: step 255 gives 3 more seconds to switch the hazard lights on while still
        // braking.
        if (audiovar == 25 && !(mytimer10 <= 0) && imt.breakon == 1)
        {
            helptext.text = "打开故障灯。";
            timertext.text = string.Empty; //计时器文字删除
            mytimer10 = 3f; 
            audiovar = 255;
        }
        if (audiovar == 255 && !(mytimer10 < 0))
        {
            mytimer10 -= Time.deltaTime;
            seconds = (int)(mytimer10 % 60);
            fraction = (int)((mytimer10 * 100) % 100);
            timertext.text = seconds.ToString("0") + ":" + fraction.ToString("00");
        }
        // At the end of the 3 seconds, a released brake or hazard lights still off takes 10 points
        // and moves to step 26.
        if (audiovar == 255 && !(mytimer10 > 0))
        {
            if (imt.breakon == 0 || dangerlight == 0)
            {
                gamjumwin(4);
                gamjum.Play();
                helptext.text = "未能完成故障处理操作。"; 
                timertext.text = string.Empty; 
                mytimer10 = 0f; 
                audiovar = 26; 
                pointer12.SetActive(false); 
                pointer9.SetActive(false); 
                score -= 10; 
                scoretext.text = score.ToString(); 
            }
        }
        // Hazard lights on with the brake held before the 3 seconds run out passes with ddingdong
        // and moves to step 26.
        if (audiovar == 255 && dangerlight == 1 && imt.breakon == 1 && !(mytimer10 < 0))
        {
            ddingdong.Play();
            audiovar = 26; 
            pointer12.SetActive(false);
            pointer9.SetActive(false);
            helptext.text = string.Empty;
            timertext.text = string.Empty; 
        }
        // Step 26 asks for the hazard lights off and a restart only while the hazard lights are
        // on. After a penalty with them off, the run waits here until the final parking trigger
        // below.
        if (audiovar == 26 && !ddingdong.isPlaying && !gamjum.isPlaying && dangerlight == 1)
        {
            dolbalend.Play();
            audiovar = 27;
            pointer12.SetActive(true); //点12开
            helptext.text = "关闭故障灯并启动引擎。";
            timertext.text = string.Empty; //计时器文字删除
        }
        // Hazard off and brake released: step 28.
        if (audiovar == 27 && !dolbalend.isPlaying && dangerlight == 0 && imt.breakon == 0)
        {
            ddingdong.Play();
            audiovar = 28;
            pointer12.SetActive(false); //点12关
            helptext.text = string.Empty; //文本删除
        }
        // Final parking, reached from 28 or straight from 26: 30 seconds and a right-indicator
        // prompt.
        if ((audiovar == 28 || audiovar == 26) && endboxc == 1)
        {
            pointer10.SetActive(true); //点10开
            audiovar = 29;
            helptext.text = "打开右转向灯，停车。";
            mytimer10 = 30f;
        }
        // Once the right indicator is on, pointer10 is hidden so this runs only once. The parking
        // prompt differs for cars 1 and 2.
        if (audiovar == 29 && endboxc == 1 && arrowlight1 == 0 && arrowlight2 == 1 && pointer10.activeInHierarchy)
        {
            pointer10.SetActive(false); //点10关
            pointer3.SetActive(true); //点3开
            pointer8.SetActive(true); //点8开
            pointer9.SetActive(true); //点9开
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                helptext.text = "拉起手刹，切换至停车档。";
            }
            else //电动
            {
                helptext.text = "拉起手刹，切换至空挡。"; //文本
            }
        }
    }

    /// <summary>
    /// Grades the run and opens the result panel through gamjumwin 45 or 46, which freezes time.
    /// Scene 0 grades imt4.score against 70, and the street scene grades this class's score against
    /// 80. Any other checkScene leaves right after the scene 0 part.
    /// </summary>
    public void EndInvoke()
    {
        if (checkScene == 0)
        {//居航场景
            if (imt4.score >= 70)
            {//成绩
                ADManger.Instance.GameOver();
                gamjumwin(45);
                endment2.Play();
                SceneChk = PlayerPrefs.GetInt("SceneCheck");
                // SceneCheck is read again here, and 2 unlocks FreeJuhang2 on a pass.
                if (SceneChk == 2)
                {
                    PlayerPrefs.SetInt("FreeJuhang2", 1);
                }
            }
            else if (imt4.score < 70) //70分以下
            {
                ADManger.Instance.GameOver();
                gamjumwin(46);
                endment3.Play();
            }
        }
        if (checkScene != 1)
        {
            return;
        }
        if (score >= 80)
        {   //分数
            // btnnum only grows. It becomes Buttoncheck + 1 when the stored value is not above
            // Buttoncheck: chapter 3 with btnnum 2 stores 4, while a stored 5 stays 5. With the
            // default Buttoncheck 100 it becomes 101.
            SaveData = PlayerPrefs.GetInt("btnnum");
            if (SaveData <= Buttoncheck)
            {
                PlayerPrefs.SetInt("btnnum", Buttoncheck + 1);
            }
            if (endboxc == 1)
            {
                PlayerPrefs.SetInt("FreeJuhang1", 1);
            }
            endment2.Play();
            gamjumwin(45);
            ADManger.Instance.GameOver();
        }
        else if (score < 80) //80分以下
        {
            gamjumwin(46);
            ADManger.Instance.GameOver();
            endment3.Play();
        }
    }
    /// <summary>
    /// Shows the message for a code and opens PanelAnim with time frozen. Codes 7, 8, 11, 13, 14,
    /// 16 to 20, 29, 39, 40, 41, 51 and 202 subtract their own points here. For the others, such as
    /// 1 to 4, the text may show a deduction that the caller makes itself. A code with no case
    /// leaves the texts unchanged but still opens the panel.
    /// </summary>
    public void gamjumwin(int number)
    {
        // Called for every code, before any text is set.
        ADManger.Instance.BtnClick();
        if (number == 1)
        {
            gamjumtxt.text = "请按照指示进行操作！"; 
            gamjumtxt2.text = "-5分";
        }
        if (number == 2)
        {
            gamjumtxt.text = "未能按指示完成操作。"; 
            gamjumtxt2.text = "-5分";
        }
        if (number == 3)
        {
            gamjumtxt.text = "未能在给定时间内完成操作。"; 
            gamjumtxt2.text = "-5分";
        }
        if (number == 4)
        {
            gamjumtxt.text = "未能按指示完成故障处理操作。"; 
            gamjumtxt2.text = "-10分";
        }
        if (number == 5)
        {
            gamjumtxt.text = "违反交规，测试不合格。"; 
            gamjumtxt2.text = string.Empty;
        }
        if (number == 6)
        {
            gamjumtxt.text = "驾驶测试不合格。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 7)
        {
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "未能按照指示进行操作。";
            gamjumtxt2.text = "-5分";
        }
        if (number == 8)
        {
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "未能完成倒车入库。";
            gamjumtxt2.text = "-5分";
        }
        if (number == 9)
        {
            gamjumtxt.text = "倒车入库不合格。"; 
            gamjumtxt2.text = string.Empty;
        }
        if (number == 10)
        {
            gamjumtxt.text = "多项斜坡操作不合格。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 11)
        {
            score -= 10;//减10分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "车辆在斜坡上倒退。";
            gamjumtxt2.text = "-10分";
        }
        if (number == 12)
        {
            gamjumtxt.text = "车辆在斜坡上倒退。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 13)
        {
            score -= 10; //减10分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "行驶中车速超过20千米每小时。";
            gamjumtxt2.text = "-10分";
        }
        if (number == 16)
        {
            score -= 3;//减3分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "车速超过20千米每小时。";
            gamjumtxt2.text = "-3分";
        }
        if (number == 51)
        {
            score -= 3;//减3分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "测试超时。";
            gamjumtxt2.text = "-3分";
        }
        if (number == 17)
        {
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "在测试中熄火。";
            gamjumtxt2.text = "-5分";
        }
        if (number == 18)
        {
            score -= 5;//减5分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "测试中停车超过20秒。";
            gamjumtxt2.text = "-5分";
        }
        if (number == 19)
        {
            score -= 10;//减10分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "车轮触线。";
            gamjumtxt2.text = "-10分";
        }
        if (number == 20)
        {
            score -= 10;//减10分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "未能在规定时间内完成停车操作。";
            gamjumtxt2.text = "-10分";
        }
        if (number == 202)
        {
            pointer3.SetActive(false);
            score -= 10;//减10分
            scoretext.text = score.ToString();//调用score.ToString()计分方法
            gamjumtxt.text = "未拉起手刹。";
            gamjumtxt2.text = "-10分";
        }
        if (number == 21)
        {
            gamjumtxt.text = "车轮触碰边界，测试不合格。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 14)
        {
            score -= 15;
            scoretext.text = score.ToString();
            gamjumtxt.text = "车轮不能触碰到黄色边界。";
            gamjumtxt2.text = "-15分";
        }
        if (number == 15)
        {
            gamjumtxt.text = "未能在规定时间内完成斜坡操作。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 77)
        {
            gamjumtxt.text = "靠边停车离开。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 45)
        {
            gamjumtxt.text = "恭喜，通过测试。";
            gamjumtxt2.text = "测试通过";
        }
        if (number == 46)
        {   
            Time.timeScale = 1f;
            gamjumtxt.text = "测试结束，成绩不合格。";
            gamjumtxt2.text = "测试未通过";
        }
        if (number == 47)
        {
            gamjumtxt.text = "未能发动引擎。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 48)
        {
            gamjumtxt.text = "因发生事故，不合格。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 49)
        {
            gamjumtxt.text = "未能保持安全距离。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 50)
        {
            gamjumtxt.text = "缺乏驾驶能力，不合格。";
            gamjumtxt2.text = string.Empty;
        }
        if (number == 29)
        {
            score -= 5; //减5分
            scoretext.text = score.ToString(); //调用score.ToString()计分方法
            gamjumtxt.text = "未能完成转向灯操作。";
            gamjumtxt2.text = "-5分";

        }
        if (number == 39)
        {
            score -= 5; //减5分
            scoretext.text = score.ToString(); //调用score.ToString()计分方法
            gamjumtxt.text = "未能完成后车灯操作。"; 
            gamjumtxt2.text = "-5分";
        }
        if (number == 40)
        {
            score -= 5; //减5分
            scoretext.text = score.ToString(); //调用score.ToString()计分方法
            gamjumtxt.text = "未能完成开始操作。";
            gamjumtxt2.text = "-5分";
        }
        if (number == 41)
        {
            score -= 5; //减5分
            scoretext.text = score.ToString(); //调用score.ToString()计分方法
            gamjumtxt.text = "未能完成右转向灯操作。";
            gamjumtxt2.text = "-5分";
        }
        // Re-arms the freeze in Update: the end of this penalty's sound freezes time again until
        // gamjumokwin sets the flag to 1.
        gamjumokchk = 0;
        // Codes 45 and 46 are results and show only ButtonCh3. The listed fatal codes show all
        // three buttons, and every other code shows only ButtonCh1. Every branch sets timeScale to
        // 0, so the 1 set by code 46 above does not last.
        if (number == 45 || number == 46)
        {
            PanelAnim.SetActive(true);
            ButtonCh1.SetActive(false);
            ButtonCh2.SetActive(false);
            ButtonCh3.SetActive(true);
            Time.timeScale = 0f;
        }
        else if (number == 21 || number == 5 || number == 6 || number == 9 || number == 12 || number == 10 || number == 47 || number == 48 || number == 49 || number == 50)
        {
            PanelAnim.SetActive(true);
            ButtonCh1.SetActive(true);
            ButtonCh2.SetActive(true);
            ButtonCh3.SetActive(true);
            Time.timeScale = 0f;
        }
        else
        {
            ButtonCh1.SetActive(true);
            ButtonCh2.SetActive(false);
            ButtonCh3.SetActive(false);
            PanelAnim.SetActive(true);
            Time.timeScale = 0f;
        }
    }
    /// <summary>
    /// OK on the penalty panel. It resumes time and audio, clears the texts and sets gamjumokchk to
    /// 1, so the freeze handshake in Update does not freeze time again for the same penalty sound.
    /// </summary>
    public void gamjumokwin()
    {
        ADManger.Instance.BtnClick();
        gamjumkey = 0;
        gamjumokchk = 1;
        Time.timeScale = 1f;
        AudioListener.pause = false;
        gamjumtxt.text = string.Empty;
        gamjumtxt2.text = string.Empty;
        PanelAnim.SetActive(false);
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Cycles four views, one per press. Case 1 keeps the upper camera but hides both canvases and
    /// the mirror and sets imt7.CameraSWv to 1. Case 2 switches to the top camera. Case 3 switches
    /// to the lower camera with the mirror, the lower canvas and an inside view. Case 0 returns to
    /// the upper camera and canvas. Presses are ignored while a penalty or result panel is open.
    /// </summary>
    public void SWCamera() //切换摄像机
    {
        if (PanelAnim.activeInHierarchy) 
        { 
            return;
        }
        Button1.Play();
        if (SWCameraV == 0)
        {
            imt7.CameraSWv = 0;
            GOUpCamera.SetActive(true); //上摄像机开
            UpCamera.enabled = true; //上摄像机开
            UpCameraAudioL.enabled = true; //上摄像机音频开
            imt.BackMirror.SetActive(true); //后视镜开
            DownCamera.enabled = false; //下摄像机关
            DownCameraAudioL.enabled = false; //下摄像机音频关
            CanvasUP.SetActive(true); //画布开
            CanvasDOWN.SetActive(false); //画布关
            TopCamera.enabled = false; //顶摄像机关
            TopCameraAudioL.enabled = false; //顶摄像机音频关
            GOTopCamera.SetActive(false); //顶摄像机关
            // Inside-view object by car number: 5 and 7 share one, 9 and 3 each have one, 10 and
            // 11 share one, and all others use InsideView. Only the lower-camera case turns one
            // on.
            if (SaveData2 == 5 || SaveData2 == 7)
            {
                InsideViewSuperCar.SetActive(false);
            }
            else if (SaveData2 == 9)
            {
                InsideViewK9.SetActive(false);
            }
            else if (SaveData2 == 3)
            {
                InsideViewBugatti.SetActive(false);
            }
            else if (SaveData2 == 10 || SaveData2 == 11)
            {
                InsideViewFerrari.SetActive(false);
            }
            else //内侧视图false
            {
                InsideView.SetActive(false);
            }
            SWCameraV = 1;
        }
        else if (SWCameraV == 1)
        {
            imt7.CameraSWv = 1;
            GOUpCamera.SetActive(true); //上摄像机开
            UpCamera.enabled = true; //上摄像机开
            UpCameraAudioL.enabled = true; //上摄像机音频开
            imt.BackMirror.SetActive(false); //后视镜关
            DownCamera.enabled = false; //下摄像机关
            DownCameraAudioL.enabled = false; //下摄像机音频关
            CanvasUP.SetActive(false); //画布关
            CanvasDOWN.SetActive(false); //画布关
            TopCamera.enabled = false;  //顶摄像机关
            TopCameraAudioL.enabled = false; //顶摄像机音频关
            GOTopCamera.SetActive(false); //顶摄像机关
            if (SaveData2 == 5 || SaveData2 == 7)
            {
                InsideViewSuperCar.SetActive(false);
            }
            else if (SaveData2 == 9)
            {
                InsideViewK9.SetActive(false);
            }
            else if (SaveData2 == 3)
            {
                InsideViewBugatti.SetActive(false);
            }
            else if (SaveData2 == 10 || SaveData2 == 11)
            {
                InsideViewFerrari.SetActive(false);
            }
            else //内侧视图false
            {
                InsideView.SetActive(false);
            }
            SWCameraV = 2;
        }
        else if (SWCameraV == 2)
        {
            imt7.CameraSWv = 0;
            TopCamera.enabled = true; //顶摄像机开
            TopCameraAudioL.enabled = true; //顶摄像机音频开
            imt.BackMirror.SetActive(false); //后视镜关
            GOTopCamera.SetActive(true); //顶摄像机开
            GOUpCamera.SetActive(false); //上摄像机关
            UpCamera.enabled = false;  //上摄像机关
            UpCameraAudioL.enabled = false; //上摄像机音频关
            DownCamera.enabled = false; //下摄像机关
            DownCameraAudioL.enabled = false; //下摄像机音频关
            CanvasUP.SetActive(false); //画布关
            CanvasDOWN.SetActive(false); //画布关
            if (SaveData2 == 5 || SaveData2 == 7)
            {
                InsideViewSuperCar.SetActive(false);
            }
            else if (SaveData2 == 9)
            {
                InsideViewK9.SetActive(false);
            }
            else if (SaveData2 == 3)
            {
                InsideViewBugatti.SetActive(false);
            }
            else if (SaveData2 == 10 || SaveData2 == 11)
            {
                InsideViewFerrari.SetActive(false);
            }
            else //内侧视图false
            {
                InsideView.SetActive(false);
            }
            SWCameraV = 3;
        }
        else if (SWCameraV == 3)
        {
            imt7.CameraSWv = 0;
            UpCamera.enabled = false; //上摄像机关
            UpCameraAudioL.enabled = false; //上摄像机音频关
            GOUpCamera.SetActive(false); //上摄像机关
            DownCamera.enabled = true; //下摄像机开
            DownCameraAudioL.enabled = true; //下摄像机音频开
            imt.BackMirror.SetActive(true); //后视镜开
            CanvasUP.SetActive(false); //画布关
            CanvasDOWN.SetActive(true); //画布开
            TopCamera.enabled = false; //顶摄像机关
            TopCameraAudioL.enabled = false; //顶摄像机音频关
            GOTopCamera.SetActive(false); //顶摄像机关
            if(SaveData2 == 5 || SaveData2 == 7)
            {
                InsideViewSuperCar.SetActive(true);
            }
            else if(SaveData2 == 9)
            {
                InsideViewK9.SetActive(true);
            }
            else if (SaveData2 == 3)
            {
                InsideViewBugatti.SetActive(true);
            }
            else if (SaveData2 == 10 || SaveData2 == 11)
            {
                InsideViewFerrari.SetActive(true);
            }
            else //内侧视图开
            {
                InsideView.SetActive(true);
            }
            SWCameraV = 0;
        }
    }
    /// <summary>
    /// Opens the pause menu children under Panel by name and freezes time and audio, unless the
    /// penalty panel is already showing. Button1 and GamePause run in both cases.
    /// </summary>
    public void pause() //暂停菜单
    {
        Button1.Play();
        Debug.Log("按实际地位");
        ADManger.Instance.GamePause();
        if (!PanelAnim.activeInHierarchy)
        {
            GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(true); 
            GameObject.Find("Panel").transform.Find("CONTINUEButton").gameObject.SetActive(true); 
            GameObject.Find("Panel").transform.Find("AGAINButton").gameObject.SetActive(true); 
            GameObject.Find("Panel").transform.Find("EXITButton").gameObject.SetActive(true); 
            GameObject.Find("Panel").transform.Find("HOMEButton").gameObject.SetActive(true); 
            GameObject.Find("Panel").transform.Find("HandleControl").gameObject.SetActive(true); 
            GameObject.Find("Panel").transform.Find("TiltControl").gameObject.SetActive(true); 
            GameObject.Find("Panel").transform.Find("SoundControl").gameObject.SetActive(true); 
            Time.timeScale = 0f;
            AudioListener.pause = true;
        }
    }

    //在暂停屏幕上
    public void continuebtn() //在暂停菜单上关闭
    {
        // Hides the same menu children and resumes time and audio.
        Button1.Play();
        GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("CONTINUEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("AGAINButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("EXITButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HOMEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HandleControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("TiltControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("SoundControl").gameObject.SetActive(false); //在暂停菜单上关闭
        Time.timeScale = 1f;
        AudioListener.pause = false;
    }
    /// <summary>
    /// Restarts the current test through LoadSceneIn2, then hides the menu and unpauses audio,
    /// because AudioListener.pause is static and would otherwise carry into the reloaded scene.
    /// </summary>
    public void playagainbtn() //重玩
    {
        ADManger.Instance.BtnClick();
        Button1.Play();
        LoadSceneIn2();
        GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("CONTINUEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("AGAINButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("EXITButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HOMEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HandleControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("TiltControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("SoundControl").gameObject.SetActive(false); //在暂停菜单上关闭
        AudioListener.pause = false;
    }
    /// <summary>
    /// Same as playagainbtn, but reloads build index 4 through LoadSceneInParking.
    /// </summary>
    public void playagainbtnParking()//停车 再玩按钮
    {
        Button1.Play();
        LoadSceneInParking(); //调用LoadSceneInParking方法
        GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("CONTINUEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("AGAINButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("EXITButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HOMEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HandleControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("TiltControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("SoundControl").gameObject.SetActive(false); //在暂停菜单上关闭
        AudioListener.pause = false;
    }
    public void LoadSceneInParking()
    {
        // Time.timeScale is global, so it is set back to 1 here; otherwise the new scene would
        // start frozen.
        Time.timeScale = 1f; //恢复时间
        SceneManager.LoadScene(4);  //装载场景4
    }
    /// <summary>
    /// Same as playagainbtn, but reloads build index 5 through LoadSceneHighway.
    /// </summary>
    public void playagainbtnHighway() //高速公路再玩按钮
    {
        Button1.Play();
        LoadSceneHighway(); //调用LoadSceneHighway方法
        GameObject.Find("Panel").transform.Find("menuback").gameObject.SetActive(false);  //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("CONTINUEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("AGAINButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("EXITButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HOMEButton").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("HandleControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("TiltControl").gameObject.SetActive(false); //在暂停菜单上关闭
        GameObject.Find("Panel").transform.Find("SoundControl").gameObject.SetActive(false); //在暂停菜单上关闭
        AudioListener.pause = false;
    }
    public void LoadSceneHighway()
    {
        Time.timeScale = 1f; //恢复时间
        SceneManager.LoadScene(5);  //装载场景5 高速公路
    }
    /// <summary>
    /// Reloads build index 2 for scene 0 and index 1 for the street scene. Any other checkScene
    /// loads nothing and leaves time as it is.
    /// </summary>
    public void LoadSceneIn2()
    {
        Debug.Log("checkScene:" + checkScene);
        if (checkScene == 0) //checkScene居航
        {  
            Time.timeScale = 1f;
            SceneManager.LoadScene(2);  //装载场景2
        }
        else if(checkScene == 1) //checkScene街道
        {
            Time.timeScale = 1f;
            SceneManager.LoadScene(1);  //装载场景1 街道
        }
    }
    public void escapebtn() //暂停退出按钮
    {
        Button1.Play(); //音频开
        ADManger.Instance.BtnClick(); 
        Application.Quit();
    }
    /// <summary>
    /// Leaves through LoadSceneIn after showing FadeInEnd. timeScale and the audio pause are
    /// static, so restoring them after the load call still affects the next scene.
    /// </summary>
    public void homebtn() //主页按钮
    {
        ADManger.Instance.BtnClick();
        Button1.Play();
        FadeInEnd.SetActive(true);
        LoadSceneIn();
        Time.timeScale = 1f;
        AudioListener.pause = false;
    }
    /// <summary>
    /// Street scene: loads New_first_Scene when the pause menu's CONTINUEButton is visible,
    /// otherwise Car_Drive_Ginung. Scene 0 always loads New_first_Scene. Other values load nothing.
    /// </summary>
    public void LoadSceneIn()
    {
        if (checkScene == 1 && !CONTINUEButton.activeInHierarchy)  //checkScene街道 暂停菜单中的CONTINUE按钮
        {
            SceneManager.LoadScene("Car_Drive_Ginung"); //装载场景"Car_Drive_Ginung"
        }
        else if (checkScene == 1 && CONTINUEButton.activeInHierarchy)  //checkScene街道 暂停菜单中的CONTINUE按钮
        {
            SceneManager.LoadScene("New_first_Scene"); //装载场景"New_first_Scene"
        }
        if (checkScene == 0)  //checkScene居航
        {
            SceneManager.LoadScene("New_first_Scene"); //装载场景"New_first_Scene"
        }
    }
    /// <summary>
    /// Key button toggle. It starts the engine only with the engine off, the belt on and keyready
    /// 1. Every other press takes the off path, so a press before keyready also runs the full
    /// switch-off.
    /// </summary>
    public void keysw() //发动键
    {
        Button1.Play(); //按钮音效
        if (keyswnum == 0 && safeswnum == 1 && keyready == 1)
        { 
            pointer1.SetActive(false);
            pointer2.SetActive(false);
            pointer3.SetActive(false);
            pointer4.SetActive(false);
            pointer5.SetActive(false);
            pointer6.SetActive(false);
            // The belt animation objects are looked up by name under Panel and hidden.
            GameObject.Find("Panel").transform.Find("safebeltL").gameObject.SetActive(false);
            GameObject.Find("Panel").transform.Find("safebeltR").gameObject.SetActive(false);
            GameObject.Find("Panel").transform.Find("safebeltL2").gameObject.SetActive(false);
            GameObject.Find("Panel").transform.Find("safebeltR2").gameObject.SetActive(false);
            keyobject.sprite = keyon; //UI
            // Cars 3, 7, 10 and 11 switch on an engine sound object 3 seconds of running time
            // later. Other cars only play carenginAudio.
            if (SaveData2 == 3) //布加迪
            {
                Invoke("EngineSoundOn3", 3f); //引擎发动
            }
            else if (SaveData2 == 7) //兰博
            {
                Invoke("EngineSoundOn", 3f); //引擎发动
            }
            else if (SaveData2 == 10) //法拉利1
            {
                Invoke("EngineSoundOn2", 3f); //引擎发动
            }
            else if (SaveData2 == 11) //法拉利2
            {
                Invoke("EngineSoundOn4", 3f); //引擎发动
            }
            keyswnum = 1;
            // This write runs ValueChangeCheck, which turns 0 into 2 for cars other than 1 and 2
            // when imt.breakon is 0.
            slider.value = 0f; //刹车档
            carenginAudio.Play(); //引擎音效
        }
        else
        {
            keyobject.sprite = keyoff; //UI
            EngineSound_Lambor.SetActive(false); //引擎关闭
            EngineSound_Ferrari.SetActive(false); //引擎关闭
            EngineSound_LaFerrari.SetActive(false); //引擎关闭
            EngineSound_Bugatti.SetActive(false); //引擎关闭
            // keyswnum goes to 0 before the calls below, so each handler takes its off path, as in
            // the reset sequence in Update.
            keyswnum = 0;
            imt.brakePower = 400f; //刹车开关
            sidegearsw();
            lightSW();
            lightupSW();
            wiperSW();
            dangerSW();
            allowlightSW();
            allowlightSW2();
        }
    }
    /// <summary>
    /// Invoke targets used by keysw; keysw's off path turns these engine sound objects off again.
    /// </summary>
    public void EngineSoundOn() //兰博
    {
        EngineSound_Lambor.SetActive(true);
    }
    public void EngineSoundOn2() //法拉利1
    {
        EngineSound_Ferrari.SetActive(true);
    }
    public void EngineSoundOn3() //布加迪
    {
        EngineSound_Bugatti.SetActive(true);
    }
    public void EngineSoundOn4() //法拉利2
    {
        EngineSound_LaFerrari.SetActive(true);
    }
    /// <summary>
    /// Left blink: lenses on for 0.5 seconds, off for 0.5 seconds, then a new copy is started by
    /// name and this one ends. Starting by name is what lets StopCoroutine("allowlight") stop the
    /// loop. WaitForSeconds uses scaled time, so the blinking pauses while time is frozen.
    /// </summary>
    public IEnumerator allowlight() //转向灯
    {
        LensFL.enabled = true; //镜头渲染器
        LensRL.enabled = true; //镜头渲染器
        yield return new WaitForSeconds(0.5f);
        LensFL.enabled = false;  //镜头渲染器
        LensRL.enabled = false;  //镜头渲染器
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("allowlight"); //转向灯
    }
    /// <summary>
    /// Right-side copy of allowlight, stopped by name the same way.
    /// </summary>
    public IEnumerator allowlight2() //转向灯2
    {
        LensFR.enabled = true; //镜头渲染器
        LensRR.enabled = true; //镜头渲染器
        yield return new WaitForSeconds(0.5f);
        LensFR.enabled = false;  //镜头渲染器
        LensRR.enabled = false;  //镜头渲染器
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("allowlight2"); //转向灯2
    }
    /// <summary>
    /// Hazard version of the same loop, blinking all four lenses with a one-second period.
    /// </summary>
    public IEnumerator dangerlightF() //危险灯
    {
        LensFR.enabled = true; //镜头渲染器
        LensRR.enabled = true; //镜头渲染器
        LensFL.enabled = true; //镜头渲染器
        LensRL.enabled = true; //镜头渲染器
        yield return new WaitForSeconds(0.5f);
        LensFR.enabled = false;  //镜头渲染器
        LensRR.enabled = false;  //镜头渲染器
        LensFL.enabled = false;  //镜头渲染器
        LensRL.enabled = false;  //镜头渲染器
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("dangerlightF"); //危险灯
    }
    /// <summary>
    /// Left indicator toggle. Switching on needs the engine flag and hazard off, and cancels the
    /// right indicator first. Switching off needs only hazard off. With the hazard on, neither
    /// branch runs and the call only plays Button1.
    /// </summary>
    public void allowlightSW()//左方向灯开关
    {
        Button1.Play();
        if (arrowlight1 == 0 && dangerlight == 0 && keyswnum == 1)
        {
            ArrowSound.Play(); //方向灯声音
            arrowlight2 = 0; //右侧方向灯关
            StopCoroutine("allowlight2"); //停止协程
            LensFR.enabled = false;  //镜头渲染器
            LensRR.enabled = false;  //镜头渲染器
            arrowlight1 = 1; //左侧方向灯开
            StartCoroutine("allowlight"); //协程
            arrow1.sprite = arrowlon; //UI
            arrow2.sprite = arrowroff; //UI
        }
        else if(arrowlight1 == 1 && dangerlight == 0)
        {
            arrowlight1 = 0; //左侧方向灯关
            StopCoroutine("allowlight"); //停止协程
            arrow1.sprite = arrowloff; //UI
            ArrowSound.Stop();
            LensFL.enabled = false;  //镜头渲染器
            LensRL.enabled = false;  //镜头渲染器
        }
    }
    /// <summary>
    /// Right-side mirror of allowlightSW.
    /// </summary>
    public void allowlightSW2() //右转向灯开关
    {
        Button1.Play();
        if(arrowlight2 == 0 && dangerlight == 0 && keyswnum == 1)
        {
            ArrowSound.Play();
            arrowlight1 = 0; //左侧方向灯关
            StopCoroutine("allowlight"); //停止协程
            LensFL.enabled = false;  //镜头渲染器
            LensRL.enabled = false;  //镜头渲染器
            arrowlight2 = 1; //右侧方向灯开
            StartCoroutine("allowlight2"); //右箭头灯光开
            arrow2.sprite = arrowron; //右侧方向灯开
            arrow1.sprite = arrowloff; //左侧方向灯关
        }
        else if(arrowlight2 == 1 && dangerlight == 0)
        {
            arrowlight2 = 0; //右侧方向灯关
            StopCoroutine("allowlight2");
            arrow2.sprite = arrowroff; //右侧方向灯关
            ArrowSound.Stop();
            LensFR.enabled = false;  //镜头渲染器
            LensRR.enabled = false;  //镜头渲染器
        }
    }
    /// <summary>
    /// Hazard toggle. Switching on needs the engine flag and cancels both indicators and their
    /// lenses. Every other call, including every call with keyswnum 0, takes the off path.
    /// ArrowSound starts at the top, and the off path stops it again.
    /// </summary>
    public void dangerSW() //危险灯开关
    {
        Button1.Play();
        ArrowSound.Play();
        if (dangerlight == 0 && keyswnum == 1)
        {
            dangerobject.sprite = dangeron; //UI
            arrowlight1 = 0; //左箭头灯光关闭
            arrowlight2 = 0; //右箭头灯光关闭
            StopCoroutine("allowlight"); //停止协程
            StopCoroutine("allowlight2"); //停止协程
            LensFL.enabled = false;  //镜头渲染器
            LensRL.enabled = false;  //镜头渲染器
            LensFR.enabled = false;  //镜头渲染器
            LensRR.enabled = false;  //镜头渲染器
            dangerlight = 1; //危险灯开
            StartCoroutine("dangerlightF"); //协程
            arrow2.sprite = arrowroff; //UI
            arrow1.sprite = arrowloff; //UI
        }
        else
        {
            ArrowSound.Stop();
            dangerobject.sprite = dangeroff; //UI
            dangerlight = 0; //危险灯关
            StopCoroutine("dangerlightF"); //停止协程
            LensFL.enabled = false;  //镜头渲染器
            LensRL.enabled = false;  //镜头渲染器
            LensFR.enabled = false;  //镜头渲染器
            LensRR.enabled = false;  //镜头渲染器
        }
    }
    /// <summary>
    /// Wiper toggle. Switching on needs the engine flag; switching off works with the engine off
    /// too. With the wipers off and keyswnum 0, nothing changes apart from the click.
    /// </summary>
    public void wiperSW() //雨刷开关
    {
        Button1.Play(); //音效
        if (wipersw2 == 0 && keyswnum == 1)
        {
            wiper1.SetActive(true); //wiper1 雨刷
            wiper2.SetActive(true); //wiper2 雨刷
            wipersw2 = 1;
            wiperobject.sprite = wiperon; //UI
            wiperswnum = 1;
        }
        else if(wipersw2 == 1)
        {
            wiper1.SetActive(false); //wiper1 雨刷
            wiper2.SetActive(false); //wiper2 雨刷
            wipersw2 = 0;
            wiperobject.sprite = wiperoff; //UI
            wiperswnum = 1;
        }
    }
    /// <summary>
    /// Dipped-beam toggle. Switching on sets range 15, tilts the beam objects to 65 degrees and
    /// clears the high-beam flag. Every call that cannot switch on, including all calls with
    /// keyswnum 0, switches both beam flags and both lights off.
    /// </summary>
    public void lightSW() //车灯开关
    {
        Button1.Play();
        if (lightsw == 0 && keyswnum == 1)
        {
            headlightR.enabled = true; //点开
            headlightL.enabled = true; //点开
            headlightR.range = 15f;
            headlightL.range = 15f;
            headlightRT.transform.localRotation = Quaternion.Euler(65f, 0f, 0f); //headlightRT
            headlightLT.transform.localRotation = Quaternion.Euler(65f, 0f, 0f); //headlightLT
            lightsw = 1; 
            lightupsw = 0; 
            lightobject.sprite = lighton; //UI
            lightswnum = 1; 
            lightupobject.sprite = lightupoff; //UI
            lightupswnum = 0; 
        }
        else
        {
            headlightR.enabled = false; //点关
            headlightL.enabled = false; //点关
            headlightR.range = 15f;
            headlightL.range = 15f;
            lightsw = 0; 
            lightupsw = 0; 
            lightobject.sprite = lightoff; //UI
            lightswnum = 0; 
        }
    }
    /// <summary>
    /// High-beam toggle. Switching on sets range 20, tilts to 50 degrees and clears the dipped
    /// flag. The off path disables both lights, clears both flags and sets the range back to 15.
    /// </summary>
    public void lightupSW() //远光灯开关
    {
        Button1.Play();
        if (lightupsw == 0 && keyswnum == 1)
        {
            headlightR.enabled = true; //点开
            headlightL.enabled = true; //点开
            headlightR.range = 20f;
            headlightL.range = 20f;
            headlightRT.transform.localRotation = Quaternion.Euler(50f, 0f, 0f); //headlightRT
            headlightLT.transform.localRotation = Quaternion.Euler(50f, 0f, 0f); //headlightLT
            lightupsw = 1; lightsw = 0; lightupobject.sprite = lightupon; //UI
            lightupswnum = 1; lightobject.sprite = lightoff; //UI
            lightswnum = 0; 
        }
        else
        {
            headlightR.enabled = false; //点关
            headlightL.enabled = false; //点关
            headlightR.range = 15f;
            headlightL.range = 15f;
            lightupsw = 0; lightsw = 0; lightupobject.sprite = lightupoff; //UI
            lightupswnum = 0; 
            
        }
    }
    /// <summary>
    /// Sweeps both blades by changing the raw z component of their rotation quaternions, not an
    /// angle, at 1.3 per second: up until z passes 0.9, then down until it drops below 0. At 60
    /// frames a second each step is about 0.022, so an upward sweep from 0 takes about 42 frames.
    /// wipersw holds the direction and is flipped in the else branches.
    /// </summary>
    public void wiper() //雨刷
    {
        if (wiper1.transform.rotation.z < 0.9f && wipersw == 0 && wipersw2 == 1)
        {
            Quaternion rotation = wiper1.transform.rotation;
            rotation.z += Time.deltaTime * 1.3f;
            wiper1.transform.rotation = rotation;
            Quaternion rotation2 = wiper2.transform.rotation;
            rotation2.z += Time.deltaTime * 1.3f;
            wiper2.transform.rotation = rotation2;
        }
        else if (wiper1.transform.rotation.z > 0.9f)
        {
            wipersw = 1;
        }
        if (wiper1.transform.rotation.z > 0f && wipersw == 1 && wipersw2 == 1)
        {
            Quaternion rotation = wiper1.transform.rotation;
            rotation.z -= Time.deltaTime * 1.3f;
            wiper1.transform.rotation = rotation;
            Quaternion rotation2 = wiper2.transform.rotation;
            rotation2.z -= Time.deltaTime * 1.3f;
            wiper2.transform.rotation = rotation2;
        }
        else if (wiper1.transform.rotation.z < 0f)
        {
            wipersw = 0;
        }
    }
    /// <summary>
    /// The belt prompt plays only at step 0.
    /// </summary>
    public void safebeltswf() //安全带开关
    {
        Button1.Play();
        // Fastening plays the fasten animation and unfastening plays the release animation. Either
        // way, SafebeltOff hides the belt objects 6 seconds later, and CancelInvoke makes a quick
        // second press restart that wait instead of queuing a second call.
        if (safebeltsw == 0)
        {
            safebeltsw = 1;
            safeobject.sprite = safeon; //UI
            safeswnum = 1;
            if (audiovar == 0)
            {
                safebeltAudio.Play();
                AudioSkip.SetActive(true); //跳过语音开
            }
            safebeltL2.SetActive(false);
            safebeltR2.SetActive(false);
            safebeltL.SetActive(true);
            safebeltR.SetActive(true);
            CancelInvoke("SafebeltOff");
            Invoke("SafebeltOff", 6f);
            safebeltLAni.speed = 1f; //动画
            safebeltLAni.Play(0); //动画
            safebeltRAni.speed = 1f; //动画
            safebeltRAni.Play(0); //动画
            // Fastening also hides guide pointers 1 to 6.
            pointer1.SetActive(false);
            pointer2.SetActive(false);
            pointer3.SetActive(false);
            pointer4.SetActive(false);
            pointer5.SetActive(false);
            pointer6.SetActive(false);
        }
        else if (safebeltsw == 1)
        {
            safebeltL2.SetActive(true);
            safebeltR2.SetActive(true);
            safebeltL.SetActive(false);
            safebeltR.SetActive(false);
            CancelInvoke("SafebeltOff");
            Invoke("SafebeltOff", 6f);
            safebeltL2Ani.speed = 1f; //动画
            safebeltL2Ani.Play(0); //动画
            safebeltR2Ani.speed = 1f; //动画
            safebeltR2Ani.Play(0); //动画
            safebeltsw = 0;
            safeobject.sprite = safeoff; //UI
            safeswnum = 0;
        }
    }
    public void SafebeltOff() //安全带动画关闭
    {
        safebeltL.SetActive(false); //安全带关闭
        safebeltR.SetActive(false); //安全带关闭
        safebeltL2.SetActive(false); //安全带关闭
        safebeltR2.SetActive(false); //安全带关闭
    }
    /// <summary>
    /// Toggles the sidegear flag. Setting it needs the engine flag and applies the current slider
    /// gear through updategear. Clearing it works with the engine on or off and sets brakePower to
    /// 400. With the flag at 0 and keyswnum 0, nothing happens.
    /// </summary>
    public void sidegearsw()
    {
        if (sidegearswnum == 0 && keyswnum == 1)
        {
            sidegearobject.sprite = sidegearon; //UI
            sidegearswnum = 1;
            pointer3.SetActive(false);
            updategear();
        }
        else if (sidegearswnum == 1 && keyswnum == 1)
        {
            sidegearswnum = 0;
            sidegearobject.sprite = sidegearoff; //UI
            imt.brakePower = 400f;
        }
        else if (sidegearswnum == 1 && keyswnum == 0)
        {
            sidegearswnum = 0;
            sidegearobject.sprite = sidegearoff; //UI
            imt.brakePower = 400f;
        }
    }
    /// <summary>
    /// Turns the slider value into controller settings, and only while the sidegear flag is 1. 0 is
    /// the braked state (brakePower 300, or 0 for cars 1 and 2). 1 sets gearRwork 1 with a small
    /// negative drive input. 2 clears drive and brake. 3 sets a forward input of 0.1 and hides the
    /// gear pointers. Cars 1 and 2 get drive input 0 in cases 1 and 3. The comparisons are exact,
    /// so a fractional slider value matches no case.
    /// </summary>
    public void updategear() //换挡
    {
        float val = slider.value; //齿轮值
            if (val == 0f)
            {
                if (sidegearswnum == 1)
                {
                    imt.MotorInputTouch = 0;
                    if (SaveData2 != 1 && SaveData2 != 2)
                    {
                        imt.brakePower = 300;
                    }
                    else //电动车
                    {
                        imt.brakePower = 0;
                    }
                    imt.gearRwork = 0;
                }
            }
            else if (val == 1f)
            {
                if (sidegearswnum == 1)
                {
                    imt.brakePower = 0;
                    imt.MotorCo = 0.8f;
                    imt.gearRwork = 1;
                    if (SaveData2 != 1 && SaveData2 != 2)
                    {
                        imt.MotorInputTouch = -0.07f;
                    }
                    else //电动车
                    {
                        imt.MotorInputTouch = 0;
                    }
                }
            }
            else if (val == 2f)
            {
                if (sidegearswnum == 1)
                {
                    imt.MotorInputTouch = 0;
                    imt.brakePower = 0;
                    imt.gearRwork = 0;
                }
            }
            else if (val == 3f)
            {
                if (sidegearswnum == 1)
                {
                    imt.brakePower = 0;
                    imt.gearRwork = 0;
                    imt.MotorCo = 0.8f;
                    pointer7.SetActive(false);
                    pointer9.SetActive(false);
                    pointer92.SetActive(false);
                    if (SaveData2 != 1 && SaveData2 != 2)
                    {
                        imt.MotorInputTouch = 0.1f;
                    }
                    else //电动车
                    {
                        imt.MotorInputTouch = 0;
                    }
                }
            }
    }
    /// <summary>
    /// Runs on every slider change, including writes from code. It lights the label for value 0 to
    /// 3. Then, for cars other than 1 and 2 while imt.breakon is 0, it moves 0 or 1 to 2, and that
    /// write re-enters this method. For example, dragging to 1 without braking lights the R label,
    /// writes 2, and the nested call lights N, so N is the label that stays lit.
    /// </summary>
    public void ValueChangeCheck() //滑块变更检查
    {
        if (slider.value == 0f) {
            Button1.Play();
            textp.color = Color.green; //UI
            textr.color = Color.gray;//UI
            textn.color = Color.gray;//UI
            textd.color = Color.gray;//UI
        } else if (slider.value == 1f) {
            Button1.Play();
            textp.color = Color.gray; //UI
            textr.color = Color.green; //UI
            textn.color = Color.gray; //UI
            textd.color = Color.gray; //UI
        } else if (slider.value == 2f) {
            Button1.Play();
                textp.color = Color.gray; //UI
            textr.color = Color.gray; //UI
            textn.color = Color.green; //UI
            textd.color = Color.gray; //UI
        } else if (slider.value == 3f) {
            Button1.Play();
            textp.color = Color.gray; //UI
            textr.color = Color.gray; //UI
            textn.color = Color.gray; //UI
            textd.color = Color.green; //UI
        }
        if(SaveData2 != 1 && SaveData2 != 2 && imt.breakon == 0)
        {
            if(slider.value == 1f || slider.value == 0f)
            {
                slider.value = 2f;
                helptext.text = "踩下刹车，切换挡位。"; //文本
            }
        }
    }

    //道路指示
    public void EndMessage()
    {
        helptext.text = "停入右侧停车线。";
    }
    public void SchoolMessage()
    {
        helptext.text = "前方为学校区域，请减速至30千米每小时以下。";
    }
    public void CrossMessage()
    {
        helptext.text = "无人时，可以在红灯时右转。";
        // CrossMessage2 clears the text 10 seconds of running time later.
        Invoke("CrossMessage2", 10f);
    }
    public void SpeedMessage()
    {
        helptext.text = "车速超过70千米每小时时，将无法通过测试。";
        // SpeedMessage2 clears the text and re-arms the 60 km/h warning 5 seconds later.
        Invoke("SpeedMessage2", 5f);
    }
    public void SpeedMessage2()
    {
        helptext.text = string.Empty;
        speedchk = 0;
    }
    public void CrossMessage2()
    {
        helptext.text = string.Empty;
    }
    public void SchoolMessage2()
    {
        helptext.text = "停止儿童保护。";
        // SchoolMessage3 clears the text 5 seconds later.
        Invoke("SchoolMessage3", 5f);
    } 
    public void SchoolMessage3()
    {
        helptext.text = string.Empty;
    }
    /// <summary>
    /// Only shows a prompt; unlike ValueChangeCheck it never moves the slider.
    /// </summary>
    public void ValueChangeCheck2() //滑块变更检查
    {
        if (imt.breakon == 0)
        {
            if (slider.value == 1f || slider.value == 0f)
            {
                helptext.text = "踩下刹车并换档。";
            }
        }
    }
    /// <summary>
    /// Re-arms the 20 km/h penalty five seconds after it was charged.
    /// </summary>
    public void SpeedIvk()
    {
        SpeedVar2 = 0;
    }
    /// <summary>
    /// Chapter select: stores the chapter, hides every chapter marker, shows pols and runs
    /// ButtonInvok 1.1 seconds of running time later.
    /// </summary>
    public void ButtoncheckFun(int chapter) //检查值更新
    {
        Buttoncheck = chapter; //检查值更新
        endchro.SetActive(false);
        endchro1.SetActive(false);
        endchro2.SetActive(false);
        endchro3.SetActive(false);
        endchro4.SetActive(false);
        endchro45.SetActive(false);
        endchro5.SetActive(false);
        endchro6.SetActive(false);
        pols.SetActive(true);
        Invoke("ButtonInvok", 1.1f);
    }
    /// <summary>
    /// Applies the chosen chapter, but only if scrollp is hidden by then. Chapter 1 jumps to the
    /// pull-off section (step 21). Chapters 2 to 7 move MainCar to a start point and jump to step
    /// 24. Chapter 8 moves it, switches every control off and restarts at step 0.
    /// </summary>
    public void ButtonInvok()
    {
        if (Buttoncheck != 1 && !scrollp.activeInHierarchy)
        {
            endchro.SetActive(false);
            pols.SetActive(true);
        }
        if (Buttoncheck == 1 && !scrollp.activeInHierarchy)
        {
            pols.SetActive(false);
            endchro.SetActive(true);
            audiovar = 21;
            // Belt before engine, because keysw starts the engine only when safeswnum is 1, which
            // safebeltswf sets. keyready 1 is also required by keysw, and AniImsi 2 lets the step
            // 23 countdown show the guide pointers. The keyswnum test stops keysw's toggle from
            // switching a running engine off.
            if (safebeltsw == 0)
            {
                safebeltswf();
            }
            if (keyswnum == 0)
            {
                AniImsi = 2;
                keyready = 1;
                keysw();
            }
        }
        if (Buttoncheck == 2 && !scrollp.activeInHierarchy)
        {
            helptext.text = "松开手刹开始驾驶。";
            // Chapters 2 and 3 copy only the position; chapters 4 to 8 copy the rotation as well.
            MainCar.transform.position = Position2.transform.position;
            audiovar = 24;
            if (safebeltsw == 0)
            {
                safebeltswf();
            }
            if (keyswnum == 0)
            {
                AniImsi = 2;
                keyready = 1;
                keysw();
            }
            endchro1.SetActive(true);
            pointer3.SetActive(true);
            pointer7.SetActive(true);
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                pointer9.SetActive(true);
            }
            else
            {
                pointer92.SetActive(true);
            }
        }
        if (Buttoncheck == 3 && !scrollp.activeInHierarchy)
        {
            helptext.text = "松开手刹并开始驾驶。";
            MainCar.transform.position = Position3.transform.position;
            audiovar = 24;
            if (safebeltsw == 0)
            {
                safebeltswf();
            }
            if (keyswnum == 0)
            {
                AniImsi = 2;
                keyready = 1;
                keysw();
            }
            endchro2.SetActive(true);
            pointer3.SetActive(true);
            pointer7.SetActive(true);
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                pointer9.SetActive(true);
            }
            else
            {
                pointer92.SetActive(true);
            }
        }
        if (Buttoncheck == 4 && !scrollp.activeInHierarchy)
        {
            helptext.text = "松开手刹并开始驾驶。";
            MainCar.transform.position = Position4.transform.position;
            MainCar.transform.rotation = Position4.transform.rotation;
            audiovar = 24;
            if (safebeltsw == 0)
            {
                safebeltswf();
            }
            if (keyswnum == 0)
            {
                AniImsi = 2;
                keyready = 1;
                keysw();
            }
            endchro3.SetActive(true);
            pointer3.SetActive(true);
            pointer7.SetActive(true);
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                pointer9.SetActive(true);
            }
            else
            {
                pointer92.SetActive(true);
            }
        }
        if (Buttoncheck == 5 && !scrollp.activeInHierarchy)
        {
            helptext.text = "加速至20千米每小时以上，然后减速。";
            MainCar.transform.position = Position5.transform.position;
            MainCar.transform.rotation = Position5.transform.rotation;
            audiovar = 24;
            if (safebeltsw == 0)
            {
                safebeltswf();
            }
            if (keyswnum == 0)
            {
                AniImsi = 2;
                keyready = 1;
                keysw();
            }
            endchro4.SetActive(true);
            pointer3.SetActive(true);
            pointer7.SetActive(true);
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                pointer9.SetActive(true);
            }
            else
            {
                pointer92.SetActive(true);
            }
        }
        if (Buttoncheck == 6 && !scrollp.activeInHierarchy)
        {
            helptext.text = "松开手刹并开始驾驶。";
            // Chapter 6 fixes the indicator test to the right side.
            randomvar = 1;
            MainCar.transform.position = Position56.transform.position;
            MainCar.transform.rotation = Position56.transform.rotation;
            audiovar = 24;
            if (safebeltsw == 0)
            {
                safebeltswf();
            }
            if (keyswnum == 0)
            {
                AniImsi = 2;
                keyready = 1;
                keysw();
            }
            endchro45.SetActive(true);
            pointer3.SetActive(true);
            pointer7.SetActive(true);
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                pointer9.SetActive(true);
            }
            else
            {
                pointer92.SetActive(true);
            }
        }
        if (Buttoncheck == 7 && !scrollp.activeInHierarchy)
        {
            helptext.text = "点击摄像机按钮，对测试更有帮助。";
            MainCar.transform.position = Position6.transform.position;
            MainCar.transform.rotation = Position6.transform.rotation;
            audiovar = 24;
            if (safebeltsw == 0)
            {
                safebeltswf();
            }
            if (keyswnum == 0)
            {
                AniImsi = 2;
                keyready = 1;
                keysw();
            }
            endchro5.SetActive(true);
            pointer3.SetActive(true);
            pointer7.SetActive(true);
            if (SaveData2 != 1 && SaveData2 != 2)
            {
                pointer9.SetActive(true);
            }
            else
            {
                pointer92.SetActive(true);
            }
        }
        if (Buttoncheck == 8 && !scrollp.activeInHierarchy)
        {
            MainCar.transform.position = Position7.transform.position;
            MainCar.transform.rotation = Position7.transform.rotation;
            // Chapter 8 runs the reset sequence but leaves keyswnum at 0, so the engine counts as
            // off and the flow restarts from the belt step.
            audiovar = 0;
            keyswnum = 0;
            sidegearsw();
            lightSW();
            lightupSW();
            wiperSW();
            dangerSW();
            allowlightSW();
            allowlightSW2();
            endchro6.SetActive(true);
        }
    }
    public void GearMsg()
    {
        // Shows the brake-and-drive prompt for cars other than 1 and 2, or the clutch prompt for
        // cars 1 and 2, and only while imt.breakon is 0.
        if (SaveData2 != 1 && SaveData2 != 2 && imt.breakon == 0)
        {
            helptext.text = "踩下刹车并切换至行驶档。";
        }
        else if (imt.breakon == 0)
        {
            helptext.text = "踩下离合并切换挡位。";
        }
    }
    public void Bangenter()
    {
        BBangSound.Play();
    }
    /// <summary>
    /// Skip button. Stopping the instruction sounds lets every step that waits on !isPlaying
    /// advance on the next frame.
    /// </summary>
    public void AudioStop() //跳过语音
    {
        ADManger.Instance.BtnClick();
        geartest.Stop();
        geartest1jong.Stop();
        junjolight.Stop();
        start1.Stop();
        safebeltAudio.Stop();
        AudioSkip.SetActive(false); //跳过语音关
    }
    /// <summary>
    /// Runs 10 seconds after a stall penalty so that a still-stalled engine can be charged again.
    /// </summary>
    public void EnginChk()
    {
        AniImsi2 = 0;
    }
    /// <summary>
    /// Sets imt.brakePower to 400, the value the switch-off paths use.
    /// </summary>
    public void Main()
    {
        imt.brakePower = 400f;
    }
}
