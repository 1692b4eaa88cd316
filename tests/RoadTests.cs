/*
 * Drives the road course scene through its steps and scoring. GearSwich is reached from Drive and
 * SceneJuhang from Find, and each action is followed by Wait so the next frame can react before
 * the assertions run. Faults go through SceneJuhang.Gamjum, which sets the score, the panel texts
 * and the buttons. Navigation goes through Navi2, which reads NaviVar, Navi2Var and NaviDistance.
 */
using UnityEngine;
using Xunit;

/// <summary>The road course: GearSwich's steps, SceneJuhang's scoring and navigation.</summary>
public class RoadTests : Play
{
    /// <summary>
    /// Drive has already run the scene's first frame, so the SceneJuhang it finds has started.
    /// </summary>
    static SceneJuhang Road()
    {
        Drive("Car_Drive_Juhang");
        return Find<SceneJuhang>();
    }

    [Fact]
    public void RoadCourse()
    {
        // checkScene is expected to be 0 after the first frame, even with this preference set to
        // 2.
        PlayerPrefs.SetInt("SceneCheck", 2);
        GearSwich gear = Drive("Car_Drive_Juhang");
        Assert.Equal(0, gear.checkScene);
        gear.safebeltswf();
        Wait(Frame);
        gear.keysw();
        Wait(Frame);
        Assert.Equal("请放下手刹。", gear.helptext.text);
        gear.sidegearsw();
        Wait(Frame);
        gear.imt6.GearNum = 3;
        Wait(Frame);
        Assert.Equal("打开左转向灯，开始驾驶。", gear.helptext.text);
        gear.allowlightSW();
        Wait(Frame);
        Assert.Equal(6, gear.audiovar);
        // Writing 28 and endboxc directly jumps ahead to the end box, where the 60 second timer
        // starts.
        gear.audiovar = 28;
        gear.endboxc = 1;
        Wait(Frame);
        Assert.Equal(60f, gear.mytimer10, 0);
        gear.allowlightSW2();
        Wait(Frame);
        Assert.True(gear.pointer9.activeSelf);
        // Setting CRvarIn to 3 is what separates a passing park from the failing one in
        // ParkingEndsOutsideTheLineOrOutOfTime, where the same calls run without it.
        gear.imt4.CRvarIn = 3;
        gear.sidegearsw();
        gear.imt.brakeenter();
        gear.slider.value = 0;
        Wait(Frame);
        // audiovar 30 marks the end of the course. The pass text and the FreeJuhang2 preference
        // only show up a second later.
        Assert.Equal(30, gear.audiovar);
        Wait(1);
        Assert.Equal("恭喜，通过测试。", gear.gamjumtxt.text);
        Assert.Equal(1, PlayerPrefs.GetInt("FreeJuhang2"));
    }

    /// <summary>The road course with the car in D and the handbrake off, at the end box.</summary>
    static GearSwich AtTheEndBox(int car = 0)
    {
        // The steps run back to back with a single frame at the end, so the car arrives at the end
        // box at audiovar 28 with the 60 second timer just started.
        GearSwich gear = Drive("Car_Drive_Juhang", car);
        gear.safebeltswf();
        gear.keysw();
        gear.sidegearsw();
        gear.imt6.GearNum = 3;
        gear.audiovar = 28;
        gear.endboxc = 1;
        Wait(Frame);
        return gear;
    }

    [Fact]
    public void ParkingEndsOutsideTheLineOrOutOfTime()
    {
        GearSwich gear = AtTheEndBox();
        gear.sidegearsw();
        gear.imt.brakeenter();
        gear.slider.value = 0;
        Wait(Frame);
        Assert.Equal("缺乏驾驶能力，不合格。", gear.gamjumtxt.text);
        Assert.Equal("未停入停车线，测试不合格。", gear.helptext.text);
        // The restart drops the failed attempt, and a new AtTheEndBox then drives a fresh scene.
        gear.playagainbtn();
        gear = AtTheEndBox();
        // Wait rounds 60.1 × 30 to 1803 steps, which is just past the 60 second timer.
        Wait(60.1f);
        Assert.Equal(30, gear.audiovar);
        Assert.Equal("未能在给定时间内完成操作。", gear.gamjumtxt.text);
        gear.gamjumokwin();
        Wait(1);
        Assert.True(gear.ButtonCh3.activeSelf);
    }

    [Fact]
    public void StickCarParksInFirstOrReverseElseTimesOut()
    {
        GearSwich gear = AtTheEndBox(1);
        gear.imt4.CRvarIn = 3;
        gear.sidegearsw();
        // With car 1, the second attempt differs only in the GearNum value and the order of the
        // calls. It ends in the timeout instead of the finish.
        gear.imt6.GearNum = 6;
        Wait(Frame);
        Assert.Equal(30, gear.audiovar);
        Assert.Equal("已结束所有测试。", gear.helptext.text);
        gear = AtTheEndBox(1);
        gear.imt6.GearNum = 2;
        gear.sidegearsw();
        Wait(60.1f);
        Assert.Equal(30, gear.audiovar);
        Assert.Equal("未能在给定时间内完成操作。", gear.gamjumtxt.text);
    }

    [Fact]
    public void RoadFaults()
    {
        SceneJuhang course = Road();
        // Fault 1 takes 10 points (100 → 90) and keeps ButtonCh shown. Fault 16 then drops the
        // score to 0 and swaps in ButtonCh2 and ButtonCh3.
        course.Gamjum(1);
        Assert.Equal(90, course.score);
        Assert.Equal("90", course.scoretext.text);
        Assert.Equal("这是对违反停车线的处罚", course.gamjumtxt.text);
        Assert.True(course.ButtonCh.activeSelf);
        Assert.False(course.ButtonCh2.activeSelf);
        Assert.False(course.ButtonCh3.activeSelf);
        course.Gamjum(16);
        Assert.Equal(0, course.score);
        Assert.False(course.ButtonCh.activeSelf);
        Assert.True(course.ButtonCh2.activeSelf);
        Assert.True(course.ButtonCh3.activeSelf);
    }

    [Fact]
    public void FaultBranches()
    {
        SceneJuhang course = Road();
        course.Gamjum(5);
        Assert.Equal(95, course.score);
        Assert.Equal("在禁止改变航向的地方改变航向", course.gamjumtxt.text);
        // With GvarOut at 701, faults 35 and 45 change no points but bring up ButtonCh3 and the
        // ending sound.
        course.GvarOut = 701;
        course.Gamjum(35);
        Assert.Equal(95, course.score);
        course.Gamjum(45);
        Assert.Equal(95, course.score);
        Assert.False(course.ButtonCh2.activeSelf);
        Assert.True(course.ButtonCh3.activeSelf);
        Assert.True(course.endment2.isPlaying);
        course.gamjumokwin();
        // After ok, fault 10 takes 10 points (95 → 85) without showing PanelAnim. An untagged
        // MainCar makes Gamjum ignore the fault.
        course.Gamjum(10);
        Assert.Equal(85, course.score);
        Assert.False(course.PanelAnim.activeSelf);
        course.MainCar.tag = "Untagged";
        course.Gamjum(1);
        Assert.Equal(85, course.score);
    }

    [Fact]
    public void PanelShowsThePointsTaken()
    {
        SceneJuhang course = Road();
        foreach (int fault in new[] { 5, 20, 40 })
        {
            int before = course.score;
            course.Gamjum(fault);
            // For each fault the panel shows the actual drop, for example "-5分" when fault 5 takes
            // the score from 100 to 95.
            Assert.Equal("-" + (before - course.score) + "分", course.gamjumtxt2.text);
        }
    }

    [Fact]
    public void FaultFreezesAfterItsSoundUntilOk()
    {
        SceneJuhang course = Road();
        // Fault 14 stops time within a frame but pauses audio only after about a second.
        // gamjumokwin undoes both and clears the text, and fault 10 never stops time.
        course.Gamjum(14);
        Wait(Frame);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Wait(1);
        Assert.True(AudioListener.pause);
        course.gamjumokwin();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Empty(course.gamjumtxt.text);
        course.Gamjum(10);
        Wait(1.1f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Navigation()
    {
        SceneJuhang course = Road();
        course.NaviVar = 1;
        course.Navi2Var = 4;
        course.NaviDistance = 300;
        // NaviVar 1 with Navi2Var 4 and a distance of 300 picks uvRect3 and the left 300 clip.
        // Navi2Var 11 hides the panel.
        course.Navi2();
        Assert.Equal(course.uvRect3, course.Navi2RawImg.uvRect);
        Assert.True(course.navi2.activeSelf);
        Assert.True(course.Left_300.isPlaying);
        course.Navi2Var = 11;
        course.Navi2();
        Assert.False(course.navi2.activeSelf);
    }

    [Fact]
    public void NavigationBranches()
    {
        SceneJuhang course = Road();
        course.NaviVar = 4;
        course.Navi2Var = 4;
        // NaviVar 4 at distance 10 plays the U-turn clip instead of the left one.
        course.NaviDistance = 10;
        course.Navi2();
        Assert.Equal(course.uvRect3, course.Navi2RawImg.uvRect);
        Assert.True(course.Uturn_10.isPlaying);
        Assert.False(course.Left_10.isPlaying);
        course.NaviVar = 2;
        course.Navi2Var = 3;
        // A distance of 50 matches none of the 300, 100 or 10 clips, so only the image changes,
        // and NaviVar 5 keeps uvRect4.
        course.NaviDistance = 50;
        course.Navi2();
        Assert.Equal(course.uvRect4, course.Navi2RawImg.uvRect);
        Assert.False(course.Right_300.isPlaying || course.Right_100.isPlaying || course.Right_10.isPlaying);
        course.NaviVar = 5;
        course.Navi2();
        Assert.Equal(course.uvRect4, course.Navi2RawImg.uvRect);
    }
}
