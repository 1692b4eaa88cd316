/*
 * Checks how the road course's triggers score the car. Touch sends the main car's Collider to a
 * trigger object's enter or exit handler, and SceneJuhang's GvarIn, GvarOut and score are then
 * read back. Timing comes from Wait, so every delay counts in 1/30 s frames.
 */
using UnityEngine;
using Xunit;

/// <summary>The road course's triggers, signals and sepia camera.</summary>
public class TriggerTests : Play
{
    [Fact]
    public void StopLines()
    {
        GearSwich gear = Drive("Car_Drive_Juhang");
        SceneJuhang course = gear.imt4;
        // Exiting the stop line right after entering costs nothing, but exiting six seconds later
        // gives a disqualification to 0.
        gear.slider.value = 3;
        Touch("StopLine11");
        Assert.Equal(11, course.GvarIn);
        Touch("StopLine11", "OnTriggerExit");
        Assert.Equal(100, course.score);
        Wait(6);
        Touch("StopLine11", "OnTriggerExit");
        Assert.Equal(0, course.score);
        Assert.Equal("我因违反信号被取消资格", course.gamjumtxt.text);
        course.gamjumokwin();
        // After ok and GvarIn cleared, entering again 18.5 s later records 11 once more.
        course.GvarIn = 0;
        Wait(18.5f);
        Touch("StopLine11");
        Assert.Equal(11, course.GvarIn);
    }

    [Fact]
    public void StopLineExitWithTheBrakeHeldIsNoFault()
    {
        GearSwich gear = Drive("Car_Drive_Juhang");
        gear.slider.value = 3;
        // Holding the brake makes the same six second exit free of faults.
        gear.imt.brakeenter();
        Wait(6);
        Touch("StopLine11", "OnTriggerExit");
        Assert.Equal(100, gear.imt4.score);
    }

    [Fact]
    public void LaneTableRecordsOrDeducts()
    {
        SceneJuhang course = Drive("Car_Drive_Juhang").imt4;
        Touch("StopLine34");
        Assert.Equal(34, course.GvarIn);
        // Leaving through StopLineOut21 from lane 11 only records GvarOut, while doing so from
        // lane 12 costs 5 (100 → 95).
        course.GvarIn = 11;
        Touch("StopLineOut21");
        Assert.Equal(21, course.GvarOut);
        Assert.Equal(100, course.score);
        course.GvarIn = 12;
        Touch("StopLineOut21");
        Assert.Equal(95, course.score);
        course.gamjumokwin();
        Wait(6);
        // Six seconds on, StopLine11 and StopLine34 each cost 10 (95 → 85 → 75), and Crosswalk2
        // drops the score to 0.
        Touch("StopLine11");
        Assert.Equal(85, course.score);
        Touch("StopLine34");
        Assert.Equal(75, course.score);
        Touch("Crosswalk2");
        Assert.Equal(0, course.score);
    }

    [Fact]
    public void TurnWithoutItsArrowCosts29()
    {
        GearSwich gear = Drive("Car_Drive_Juhang");
        Touch("StopLine11");
        Touch("Crosswalk2");
        // The 7 point fault lands between 0.2 s and 0.4 s after the crosswalk.
        Wait(0.2f);
        Assert.Equal(100, gear.imt4.score);
        Wait(0.2f);
        Assert.Equal(93, gear.imt4.score);
        Assert.Equal("这是未能遵守方向变化信号的推论", gear.imt4.gamjumtxt.text);
        gear.imt4.gamjumokwin();
        gear.safebeltswf();
        gear.keysw();
        // With the belt, key and left signal on, the same crosswalk costs nothing.
        gear.allowlightSW();
        Touch("Crosswalk2");
        Wait(0.4f);
        Assert.Equal(93, gear.imt4.score);
        Obj("Crosswalk2").SendMessage("WayLightChk2");
        Assert.Equal(0, gear.arrowlight1);
    }

    [Fact]
    public void StopTruck()
    {
        Load("Car_Drive_Juhang");
        SceneJuhang course = Find<SceneJuhang>();
        GameObject truck = Obj("StopTruck333");
        Wait(Frame);
        Assert.False(truck.transform.Find("Lens_FL").GetComponent<SpriteRenderer>().enabled);
        Wait(0.4f);
        Assert.True(truck.transform.Find("Lens_RR").GetComponent<SpriteRenderer>().enabled);
        // StopTruck333 and StopTruck2 each take 7 points (100 → 93 → 86). StopTruck444 is an
        // accident disqualification to 0.
        Touch("StopTruck333");
        Assert.Equal(93, course.score);
        Touch("StopTruck2");
        Assert.Equal(86, course.score);
        Touch("StopTruck444");
        Assert.Equal(0, course.score);
        Assert.Equal("因交通事故而被取消资格", course.gamjumtxt.text);
    }

    [Fact]
    public void Sepia()
    {
        Load("Car_Drive_Juhang");
        Camera camera = Obj("SepiaCamera").GetComponent<Camera>();
        camera.backgroundColor = new Color(0.4f, 0.3f, 0.2f);
        Wait(Frame);
        // After one frame, every pixel of the target texture equals the background colour that was
        // set.
        Assert.All(camera.targetTexture.pixels, pixel => Assert.Equal(camera.backgroundColor, pixel));
    }
}
