/*
 * Runs the two course scenes through the Play harness. Each test loads Car_Drive_Ginung or
 * Car_Drive_Juhang with Drive, sometimes with a car number, then calls GearSwich's switch and
 * button methods, advances time with Wait, and asserts on its fields, texts, score and the engine
 * statics. A fresh run is expected to score 100, and the tests pin down how much each penalty
 * takes off. GearTest and SuddenStop are shared setups that bring the function course to one step.
 * PlayerPrefs, Time.timeScale and SceneManager.requested are static, so a value set earlier in a
 * test carries over to a later Drive call in that test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>GearSwich: the dashboard, the function course and the parts both courses share.</summary>
public class DriveTests : Play
{
    /// <summary>
    /// Car 2 is expected to start with no brake power and a clutch control. Car 12 starts with 300
    /// brake power, no clutch, and BikePack shown instead of CarPack. Juhang hides MiniMap1 and
    /// scrollp, which Ginung shows. The first prompt asks the driver to fasten the seatbelt.
    /// </summary>
    [Fact]
    public void DriveStart()
    {
        GearSwich gear = Drive("Car_Drive_Ginung", 2);
        Assert.Equal(0f, gear.imt.brakePower);
        Assert.True(gear.CluchiObj.activeSelf);
        Assert.True(gear.MiniMap1.activeSelf);
        Assert.Equal("请系带好您的安全带。", gear.helptext.text);
        gear = Drive("Car_Drive_Ginung", 12);
        Assert.Equal(300f, gear.imt.brakePower);
        Assert.False(gear.CluchiObj.activeSelf);
        Assert.True(gear.BikePack.activeSelf);
        Assert.False(gear.CarPack.activeSelf);
        gear = Drive("Car_Drive_Juhang");
        Assert.False(gear.MiniMap1.activeSelf);
        Assert.False(gear.scrollp.activeSelf);
    }

    [Fact]
    public void Controls()
    {
        GearSwich gear = Drive("Car_Drive_Juhang");
        // Without the seatbelt the key is ignored and keyswnum stays 0. After safebeltswf, the
        // same call sets it to 1.
        gear.keysw();
        Assert.Equal(0, gear.keyswnum);
        gear.safebeltswf();
        gear.keysw();
        Assert.Equal(1, gear.keyswnum);
        // With the side gear released, lever position 3 maps to slider 3. The first wheel then
        // gets 40 torque and the fourth has no brake torque.
        gear.sidegearsw();
        gear.imt6.GearNum = 3;
        Wait(Frame);
        Assert.Equal(3f, gear.slider.value);
        Assert.Equal(40f, gear.imt.wheels[0].motorTorque, 3);
        Assert.Equal(0f, gear.imt.wheels[3].brakeTorque);
        // Indicator lenses blink: LensFL lights at once and is dark again about half a second
        // later.
        gear.allowlightSW();
        Assert.True(gear.LensFL.enabled);
        Wait(0.55f);
        Assert.False(gear.LensFL.enabled);
        gear.wiperSW();
        Wait(0.2f);
        Assert.True(gear.wiper2.transform.rotation.z > 0.2f);
        // lightSW lights the headlights at range 15. lightupSW raises the range to 20 and is
        // expected to leave lightsw at 0. dangerSW then cancels the left indicator.
        gear.lightSW();
        Assert.True(gear.headlightL.enabled);
        Assert.Equal(15f, gear.headlightR.range);
        gear.lightupSW();
        Assert.Equal(20f, gear.headlightR.range);
        Assert.Equal(0, gear.lightsw);
        gear.dangerSW();
        Assert.Equal(1, gear.dangerlight);
        Assert.Equal(0, gear.arrowlight1);
    }

    [Fact]
    public void BrakePedalHoldsTheWheels()
    {
        // Pressing the brake is expected to put 1000 on the wheels and set breakon. Releasing it
        // leaves 300 on them.
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.imt.brakeenter();
        Wait(Frame);
        Assert.Equal(1000f, gear.imt.wheels[0].brakeTorque);
        Assert.Equal(1, gear.breakon);
        gear.imt.brakeexit();
        Wait(Frame);
        Assert.Equal(300f, gear.imt.wheels[0].brakeTorque);
        // The velocity (3, 0, 4) has length 5, and 5 × 3.6 = 18, the expected currentSpeed.
        gear.imt.GetComponent<Rigidbody>().velocity = new Vector3(3, 0, 4);
        Wait(Frame);
        Assert.Equal(18, gear.imt.currentSpeed);
    }

    [Fact]
    public void GearSliderIsForcedToNeutralWithoutTheBrake()
    {
        // Moving the slider without the brake snaps it back to 2, and the help text asks for the
        // brake. With the brake held, the slider stays at 1. Car 1 needs no brake for this.
        GearSwich gear = Drive("Car_Drive_Juhang");
        gear.slider.value = 1;
        Assert.Equal(2f, gear.slider.value);
        Assert.Equal("踩下刹车，切换挡位。", gear.helptext.text);
        gear.imt.brakeenter();
        gear.slider.value = 1;
        Assert.Equal(1f, gear.slider.value);
        gear = Drive("Car_Drive_Juhang", 1);
        gear.slider.value = 1;
        Assert.Equal(1f, gear.slider.value);
    }

    [Fact]
    public void GearLeverMapsOntoTheSlider()
    {
        // Lever positions map onto the three slider stops: 6 gives 1, 0 gives 2, and 4 gives 3.
        GearSwich gear = Drive("Car_Drive_Juhang");
        gear.imt.brakeenter();
        gear.imt6.GearNum = 6;
        Wait(Frame);
        Assert.Equal(1f, gear.slider.value);
        gear.imt6.GearNum = 0;
        Wait(Frame);
        Assert.Equal(2f, gear.slider.value);
        gear.imt6.GearNum = 4;
        Wait(Frame);
        Assert.Equal(3f, gear.slider.value);
    }

    [Fact]
    public void KeyStartsTheCarsEngineSoundAndItsOffPathSwitchesAllOff()
    {
        // For car 3 the engine sound comes on about three seconds after the key: it is still off
        // at 2.9 s and on at 3.1 s.
        GearSwich gear = Drive("Car_Drive_Juhang", 3);
        gear.safebeltswf();
        gear.keysw();
        Wait(2.9f);
        Assert.False(gear.EngineSound_Bugatti.activeSelf);
        Wait(0.2f);
        Assert.True(gear.EngineSound_Bugatti.activeSelf);
        gear.sidegearsw();
        gear.lightSW();
        gear.wiperSW();
        // A second keysw switches the car off. The engine sound, side gear, lights and wipers all
        // go to 0, and brakePower is expected to be 400.
        gear.keysw();
        Assert.Equal(0, gear.keyswnum);
        Assert.False(gear.EngineSound_Bugatti.activeSelf);
        Assert.Equal(400f, gear.imt.brakePower);
        Assert.Equal(0, gear.sidegearswnum);
        Assert.Equal(0, gear.lightsw);
        Assert.Equal(0, gear.wipersw2);
    }

    [Fact]
    public void IndicatorsAndHazardsExcludeEachOther()
    {
        // The right indicator cancels the left one. Hazards then cancel the right one and keep the
        // left from coming on.
        GearSwich gear = Drive("Car_Drive_Juhang");
        gear.safebeltswf();
        gear.keysw();
        gear.allowlightSW();
        gear.allowlightSW2();
        Assert.Equal(0, gear.arrowlight1);
        Assert.Equal(1, gear.arrowlight2);
        Assert.False(gear.LensRL.enabled);
        Assert.True(gear.LensRR.enabled);
        gear.dangerSW();
        Assert.Equal(0, gear.arrowlight2);
        gear.allowlightSW();
        Assert.Equal(0, gear.arrowlight1);
        // Under hazards the lenses blink half a second on and half a second off: LensFR is dark at
        // 0.55 s and LensFL is lit again at 1.05 s. The second dangerSW stops the blinking, so
        // LensFL is dark 0.55 s later.
        Wait(0.55f);
        Assert.False(gear.LensFR.enabled);
        Wait(0.5f);
        Assert.True(gear.LensFL.enabled);
        gear.dangerSW();
        Wait(0.55f);
        Assert.False(gear.LensFL.enabled);
    }

    [Fact]
    public void WipersSweepBackAndForth()
    {
        // wipersw is expected to read 1 after 1 s and to be back at 0 half a second later.
        GearSwich gear = Drive("Car_Drive_Juhang");
        gear.safebeltswf();
        gear.keysw();
        gear.wiperSW();
        Wait(1);
        Assert.Equal(1, gear.wipersw);
        Wait(0.5f);
        Assert.Equal(0, gear.wipersw);
    }

    [Fact]
    public void FunctionCourse()
    {
        // With scrollp hidden, the course prompts one step at a time. About a second after the
        // seatbelt it asks to start the engine, and a second after the key geartest plays.
        // Shifting to slider 3 at that point costs 5 (100 to 95), shows the
        // follow-the-instructions panel and sets timeScale to 0.
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.scrollp.SetActive(false);
        gear.safebeltswf();
        Wait(1.1f);
        Assert.Equal("请发动引擎。", gear.helptext.text);
        gear.keysw();
        Wait(1.1f);
        Assert.True(gear.geartest.isPlaying);
        gear.slider.value = 3;
        Wait(Frame);
        Assert.Equal(95, gear.score);
        Assert.Equal("请按照指示进行操作！", gear.gamjumtxt.text);
        Assert.Equal(0f, Time.timeScale);
    }

    /// <summary>The function course at the gear test's first step.</summary>
    static GearSwich GearTest(int car = 0)
    {
        GearSwich gear = Drive("Car_Drive_Ginung", car);
        gear.safebeltswf();
        Wait(1.1f);
        gear.keysw();
        // These waits pass the seatbelt and engine prompts, so the help text then asks for the
        // brake to change gear.
        Wait(2.1f);
        return gear;
    }

    [Fact]
    public void GearTestTimesOut()
    {
        GearSwich gear = GearTest();
        Assert.Equal("踩下刹车以更换挡位。", gear.helptext.text);
        // Doing nothing for 10 s times the step out: it costs 5 and shows the not-done-in-time
        // panel.
        Wait(10);
        Assert.Equal(95, gear.score);
        Assert.Equal("未能在给定时间内完成操作。", gear.gamjumtxt.text);
        // One miss costs 5 once, whatever gear the car was left in.
        gear.gamjumokwin();
        gear = GearTest(1);
        // Car 1 left in lever position 2 still loses only 5.
        gear.imt6.GearNum = 2;
        Wait(10);
        Assert.Equal(95, gear.score);
        gear.gamjumokwin();
        gear = GearTest();
        // With the slider at 2 and 11 s waited, audiovar has moved on to 8 after the panel closes,
        // and only 5 is lost.
        gear.slider.value = 2;
        Wait(11);
        gear.gamjumokwin();
        Wait(0.2f);
        Assert.Equal(8, gear.audiovar);
        Assert.Equal(95, gear.score);
    }

    [Fact]
    public void LightAndWiperStepsMoveOnWhateverIsSwitched()
    {
        // Shifts to 3 and back to 0 with the brake held, then works the light switches. audiovar
        // is expected to reach 12 and, after 5 s, 13, with the score still 95 and the headlights
        // left off.
        GearSwich gear = GearTest();
        gear.imt.brakeenter();
        gear.slider.value = 3;
        Wait(Frame);
        gear.slider.value = 0;
        gear.imt.brakeexit();
        Wait(1.2f);
        gear.lightSW();
        Wait(1.1f);
        gear.lightupSW();
        Wait(1.1f);
        gear.lightSW();
        Wait(Frame);
        Assert.Equal(12, gear.audiovar);
        gear.lightupSW();
        Wait(5);
        Assert.Equal(13, gear.audiovar);
        Assert.Equal(95, gear.score);
        Assert.False(gear.headlightL.enabled);
        gear.gamjumokwin();
        // gamjumokwin is called twice before the wiper step. Two wiperSW presses take audiovar
        // from 19 to 21, and the run ends at 85, 15 below a fresh start.
        Wait(7);
        gear.gamjumokwin();
        Wait(2.1f);
        gear.wiperSW();
        Wait(Frame);
        Assert.Equal(19, gear.audiovar);
        gear.wiperSW();
        Wait(1);
        Assert.Equal(21, gear.audiovar);
        Assert.Equal(85, gear.score);
    }

    [Fact]
    public void EngineMustStartWithinFiveSecondsAndThreeTries()
    {
        // With the seatbelt on and no key, engin10sec plays after about 6 s while timesvar counts
        // the tries: 2 at 6.1 s and 3 at 12.1 s. At 18.1 s the course gives up with audiovar 4444,
        // the failed-to-start panel and ButtonCh2.
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.safebeltswf();
        Wait(6.1f);
        Assert.True(gear.engin10sec.isPlaying);
        Assert.Equal(2, gear.timesvar);
        Wait(6);
        Assert.Equal(3, gear.timesvar);
        Wait(6);
        Assert.Equal(4444, gear.audiovar);
        Assert.Equal("未能发动引擎。", gear.gamjumtxt.text);
        Assert.True(gear.ButtonCh2.activeSelf);
    }

    [Fact]
    public void SpeedOverTwentyWarnsAgainAfterFiveSeconds()
    {
        GearSwich gear = Drive("Car_Drive_Ginung");
        // (0, 0, 6) is 6 m/s, and 6 × 3.6 = 21.6 km/h, above 20. Within two frames this costs 3
        // (100 to 97) and the help text asks to slow below 20. After the panel closes, the next
        // charge comes 5 s later and takes the score to 94.
        gear.imt.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 6);
        Wait(2 * Frame);
        Assert.Equal(97, gear.score);
        Assert.Equal("请减速至20千米每小时以下。", gear.helptext.text);
        gear.gamjumokwin();
        Wait(4.9f);
        Assert.Equal(97, gear.score);
        Wait(0.2f);
        Assert.Equal(94, gear.score);
    }

    [Fact]
    public void ClockRunsWithTheChapterMenuHiddenAndCostsOnTimeout()
    {
        // mytimer540 holds at 540 while scrollp is shown. Once scrollp is hidden the timer counts
        // down, and reaching 0 costs 3, shows the time-exceeded text and sets the timer to 5.
        GearSwich gear = Drive("Car_Drive_Ginung");
        Wait(1);
        Assert.Equal(540f, gear.mytimer540);
        gear.scrollp.SetActive(false);
        gear.mytimer540 = 0.5f;
        Wait(0.6f);
        Assert.Equal(97, gear.score);
        Assert.Equal("超过规定时间。", gear.helptext.text);
        Assert.Equal(5f, gear.mytimer540);
    }

    /// <summary>The function course at chapter 2, driving, when the sudden stop is called.</summary>
    static GearSwich SuddenStop()
    {
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.scrollp.SetActive(false);
        gear.ButtoncheckFun(2);
        Wait(1.2f);
        // The sudden stop takes effect on the next frame after DolBalVar is set.
        gear.DolBalVar = 1;
        return gear;
    }

    [Fact]
    public void SuddenStopThenEndBox()
    {
        // Expected sequence: audiovar 25 with pointer12 shown. The brake brings the hazard prompt,
        // and hazards give 26. Two seconds later, hazards off and brake released give 28. With
        // endboxc set, the right indicator brings the handbrake-and-park prompt, and no points are
        // lost.
        GearSwich gear = SuddenStop();
        Wait(Frame);
        Assert.Equal(25, gear.audiovar);
        Assert.True(gear.pointer12.activeSelf);
        gear.imt.brakeenter();
        Wait(Frame);
        Assert.Equal("打开故障灯。", gear.helptext.text);
        gear.dangerSW();
        Wait(Frame);
        Assert.Equal(26, gear.audiovar);
        Wait(2.1f);
        gear.dangerSW();
        gear.imt.brakeexit();
        Wait(Frame);
        Assert.Equal(28, gear.audiovar);
        gear.endboxc = 1;
        Wait(Frame);
        gear.allowlightSW2();
        Wait(Frame);
        Assert.Equal("拉起手刹，切换至停车档。", gear.helptext.text);
        Assert.Equal(100, gear.score);
    }

    [Fact]
    public void SuddenStopWithoutBrakeCostsTen()
    {
        GearSwich gear = SuddenStop();
        // Not braking within about 2 s of the sudden stop costs 10 and shows the failed-emergency
        // panel.
        Wait(2.1f);
        Assert.Equal(90, gear.score);
        Assert.Equal("未能按指示完成故障处理操作。", gear.gamjumtxt.text);
    }

    [Fact]
    public void EndInvokePassMarks()
    {
        // On Ginung a score of 80 passes and 79 fails. Passing saves btnnum as Buttoncheck + 1 (3
        // gives 4) but does not lower a higher saved value (6 stays 6), and it sets FreeJuhang1.
        // On Juhang, with SceneCheck 2 saved, the pass mark is 70 on imt4.score, and passing sets
        // FreeJuhang2.
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.Buttoncheck = 3;
        gear.endboxc = 1;
        gear.score = 80;
        gear.EndInvoke();
        Assert.Equal(4, PlayerPrefs.GetInt("btnnum"));
        Assert.Equal(1, PlayerPrefs.GetInt("FreeJuhang1"));
        Assert.Equal("恭喜，通过测试。", gear.gamjumtxt.text);
        PlayerPrefs.SetInt("btnnum", 6);
        gear.EndInvoke();
        Assert.Equal(6, PlayerPrefs.GetInt("btnnum"));
        gear.score = 79;
        gear.EndInvoke();
        Assert.Equal("测试结束，成绩不合格。", gear.gamjumtxt.text);
        PlayerPrefs.SetInt("SceneCheck", 2);
        gear = Drive("Car_Drive_Juhang");
        gear.imt4.score = 70;
        gear.EndInvoke();
        Assert.Equal("恭喜，通过测试。", gear.gamjumtxt.text);
        Assert.Equal(1, PlayerPrefs.GetInt("FreeJuhang2"));
        gear.imt4.score = 69;
        gear.EndInvoke();
        Assert.Equal("测试结束，成绩不合格。", gear.gamjumtxt.text);
    }

    [Fact]
    public void Chapters()
    {
        // ButtoncheckFun(3) shows pols at once. About a second later it moves MainCar to Position3
        // and sets the chapter's start: audiovar 24, seatbelt and key on, endchro2 shown.
        // ButtoncheckFun(8) clears audiovar, the key and the lights, and shows endchro6.
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.scrollp.SetActive(false);
        gear.Position3.transform.position = new Vector3(5, 0, 7);
        gear.ButtoncheckFun(3);
        Assert.True(gear.pols.activeSelf);
        Wait(1);
        Assert.Equal(0, gear.keyswnum);
        Wait(0.2f);
        Assert.Equal(new Vector3(5, 0, 7), gear.MainCar.transform.position);
        Assert.Equal(24, gear.audiovar);
        Assert.Equal(1, gear.safebeltsw);
        Assert.Equal(1, gear.keyswnum);
        Assert.True(gear.endchro2.activeSelf);
        gear.lightSW();
        gear.ButtoncheckFun(8);
        Wait(1.2f);
        Assert.Equal(0, gear.audiovar);
        Assert.Equal(0, gear.keyswnum);
        Assert.Equal(0, gear.lightsw);
        Assert.True(gear.endchro6.activeSelf);
    }

    [Fact]
    public void PenaltyPanel()
    {
        GearSwich gear = Drive("Car_Drive_Ginung");
        // Panel 8 is the failed reverse-parking penalty and costs 5. Time stops at once, but audio
        // is paused only about a second later. Closing the panel restores time and audio, and
        // timeScale is still 1 a second after that.
        gear.gamjumwin(8);
        gear.gamjum.Play();
        Assert.Equal(95, gear.score);
        Assert.Equal("未能完成倒车入库。", gear.gamjumtxt.text);
        Assert.Equal(0f, Time.timeScale);
        Wait(0.5f);
        Assert.False(AudioListener.pause);
        Wait(0.6f);
        Assert.True(AudioListener.pause);
        gear.gamjumokwin();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.False(gear.PanelAnim.activeSelf);
        Wait(1.1f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PanelButtonsByNumber()
    {
        GearSwich gear = Drive("Car_Drive_Ginung");
        // Panel numbers choose the buttons. Panel 3 costs nothing and shows ButtonCh1 without
        // ButtonCh3. Panel 47 shows ButtonCh2 and ButtonCh3. Panel 45 hides ButtonCh1 and keeps
        // ButtonCh3.
        gear.gamjumwin(3);
        Assert.Equal(100, gear.score);
        Assert.True(gear.ButtonCh1.activeSelf);
        Assert.False(gear.ButtonCh3.activeSelf);
        gear.gamjumwin(47);
        Assert.True(gear.ButtonCh2.activeSelf);
        Assert.True(gear.ButtonCh3.activeSelf);
        gear.gamjumwin(45);
        Assert.False(gear.ButtonCh1.activeSelf);
        Assert.True(gear.ButtonCh3.activeSelf);
    }

    [Fact]
    public void CameraSwitch()
    {
        // Four switches cycle the views. The first sets CameraSWv to 1 and hides the rear mirror.
        // The second shows the top camera. The third shows the down camera with the inside view
        // and CanvasDOWN. The fourth returns to the up camera with the mirror. With PanelAnim
        // shown, CameraSWv is expected at 0 after a switch.
        GearSwich gear = Drive("Car_Drive_Ginung", 5);
        gear.SWCamera();
        Assert.Equal(1, gear.imt7.CameraSWv);
        Assert.False(gear.imt.BackMirror.activeSelf);
        gear.SWCamera();
        Assert.True(gear.TopCamera.enabled);
        Assert.False(gear.UpCamera.enabled);
        gear.SWCamera();
        Assert.True(gear.DownCamera.enabled);
        Assert.True(gear.InsideViewSuperCar.activeSelf);
        Assert.True(gear.CanvasDOWN.activeSelf);
        gear.SWCamera();
        Assert.True(gear.UpCamera.enabled);
        Assert.True(gear.imt.BackMirror.activeSelf);
        Assert.False(gear.InsideViewSuperCar.activeSelf);
        gear.PanelAnim.SetActive(true);
        gear.SWCamera();
        Assert.Equal(0, gear.imt7.CameraSWv);
    }

    [Fact]
    public void PauseMenu()
    {
        // Escape opens menuback, stops time and pauses audio, and continuebtn undoes all three.
        // The replay buttons request build indices 1, 4 and 5, homebtn requests the menu scene,
        // and escapebtn quits.
        GearSwich gear = Drive("Car_Drive_Ginung");
        GameObject menu = Obj("menuback");
        Input.PressKey(KeyCode.Escape);
        Wait(Frame);
        Assert.True(menu.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        gear.continuebtn();
        Assert.False(menu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        gear.playagainbtn();
        Assert.Equal("1", SceneManager.requested);
        gear.playagainbtnParking();
        Assert.Equal("4", SceneManager.requested);
        gear.playagainbtnHighway();
        Assert.Equal("5", SceneManager.requested);
        gear.pause();
        gear.homebtn();
        Assert.Equal("New_first_Scene", SceneManager.requested);
        gear.escapebtn();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PauseWaitsForThePanelAndHomeDependsOnTheMenu()
    {
        // pause does nothing while a penalty panel is open. After that panel, homebtn on Ginung
        // requests Car_Drive_Ginung. On Juhang, replay requests index 2 and homebtn requests
        // New_first_Scene.
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.gamjumwin(3);
        gear.pause();
        Assert.False(Obj("menuback").activeSelf);
        gear.gamjumokwin();
        gear.homebtn();
        Assert.Equal("Car_Drive_Ginung", SceneManager.requested);
        gear = Drive("Car_Drive_Juhang");
        gear.playagainbtn();
        Assert.Equal("2", SceneManager.requested);
        gear.homebtn();
        Assert.Equal("New_first_Scene", SceneManager.requested);
    }

    [Fact]
    public void Messages()
    {
        // Each message sets the help text and clears it later. The crossing message clears after
        // 10 s (still set at 9.9 s, empty at 10.1 s). The speed and school-end messages clear
        // after 5 s, and SpeedMessage also resets speedchk. AudioStop stops geartest and hides
        // AudioSkip.
        GearSwich gear = Drive("Car_Drive_Ginung");
        gear.CrossMessage();
        Assert.Equal("无人时，可以在红灯时右转。", gear.helptext.text);
        Wait(9.9f);
        Assert.NotEmpty(gear.helptext.text);
        Wait(0.2f);
        Assert.Empty(gear.helptext.text);
        gear.speedchk = 1;
        gear.SpeedMessage();
        Wait(5.1f);
        Assert.Empty(gear.helptext.text);
        Assert.Equal(0, gear.speedchk);
        gear.SchoolMessage2();
        Assert.Equal("停止儿童保护。", gear.helptext.text);
        Wait(5.1f);
        Assert.Empty(gear.helptext.text);
        gear.EndMessage();
        Assert.Equal("停入右侧停车线。", gear.helptext.text);
        gear.SchoolMessage();
        Assert.Equal("前方为学校区域，请减速至30千米每小时以下。", gear.helptext.text);
        gear.GearMsg();
        Assert.Equal("踩下刹车并切换至行驶档。", gear.helptext.text);
        gear.ValueChangeCheck2();
        Assert.Equal("踩下刹车并换档。", gear.helptext.text);
        gear.Bangenter();
        Assert.True(gear.BBangSound.isPlaying);
        gear.geartest.Play();
        gear.AudioSkip.SetActive(true);
        gear.AudioStop();
        Assert.False(gear.geartest.isPlaying);
        Assert.False(gear.AudioSkip.activeSelf);
    }
}
