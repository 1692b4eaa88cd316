/*
 * Tests the menu scene New_first_Scene through its DemoManager. Each test saves the car and colour
 * numbers the menu reads at start, loads the scene with the Play harness, then browses, paints,
 * confirms and unlocks cars. Results are read back from the cars' objects and material colours,
 * from PlayerPrefs, and from SceneManager.requested for scene changes. Menu and Paint are the
 * shared helpers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// The numbers are saved before loading so that the menu starts on that car and swatch. One
    /// frame lets its start-up run before DemoManager is looked up.
    /// </summary>
    static DemoManager Menu(int car = 0, int colour = 0)
    {
        PlayerPrefs.SetInt("carnum", car);
        PlayerPrefs.SetInt("carcolnum", colour);
        Load("New_first_Scene");
        Wait(Frame);
        return Find<DemoManager>();
    }

    /// <summary>
    /// Reads one material slot of a named part under the car, slot 0 of body by default. A part may
    /// be a path such as LaFeDoorR/Door_R.
    /// </summary>
    static Color Paint(DemoManager menu, int car, string part = "body", int slot = 0)
    {
        return menu.sportsCars[car].transform.Find(part).GetComponent<MeshRenderer>().materials[slot].color;
    }

    [Fact]
    public void MenuStart()
    {
        // Car 11 with swatch 3 is expected to be shown alone, with its body, door slot 1 and
        // spoiler all in swatch 3's colour. DriverLicense1 turns back to identity within a second.
        DemoManager menu = Menu(11, 3);
        Assert.True(menu.sportsCars[11].activeSelf);
        Assert.False(menu.sportsCars[0].activeSelf);
        Assert.Equal(menu.colorButtons[3].color, Paint(menu, 11));
        Assert.Equal(menu.colorButtons[3].color, Paint(menu, 11, "LaFeDoorR/Door_R", 1));
        Assert.Equal(menu.colorButtons[3].color, Paint(menu, 11, "Laferrari_Spoiler"));
        Assert.True(menu.Juhang.activeSelf);
        Assert.True(menu.mainmenu.activeSelf);
        Assert.False(menu.changebutton.activeSelf);
        menu.DriverLicense1.transform.localRotation = Quaternion.Euler(0, 90, 0);
        Wait(1);
        Assert.Equal(Quaternion.identity, menu.DriverLicense1.transform.localRotation);
    }

    [Fact]
    public void StartPaintsCar10ByFerrariColAndHidesTheCoursesForCar12()
    {
        // With FerrariCol 1, car 10 uses FerrariRed and Door_L takes swatch 9's colour, even
        // though carcolnum is 2. Car 12 hides both courses.
        PlayerPrefs.SetInt("FerrariCol", 1);
        DemoManager menu = Menu(10, 2);
        Assert.Same(menu.FerrariRed, menu.FerrariMat1.material);
        Assert.Equal(menu.colorButtons[9].color, Paint(menu, 10, "Door_L"));
        menu = Menu(12);
        Assert.False(menu.Ginung.activeSelf);
        Assert.False(menu.Juhang.activeSelf);
    }

    [Fact]
    public void CarBrowse()
    {
        // The shown car takes the rotation of the one before it. Indices wrap: from 3, four steps
        // back land on 12, and one step forward from 12 gives 0. Car 2 moves the orbit out to 8
        // and hides the colour menu, and car 3 brings it back to 4.5 with SpoilerBtn shown.
        DemoManager menu = Menu();
        menu.sportsCars[0].transform.rotation = Quaternion.Euler(0, 30, 0);
        menu.showNextCar();
        menu.showNextCar();
        Assert.Equal(2, menu.index);
        Assert.False(menu.sportsCars[1].activeSelf);
        Assert.Equal(Quaternion.Euler(0, 30, 0), menu.sportsCars[2].transform.rotation);
        Assert.Equal(8f, menu.MouseOrbit.distance);
        Assert.False(menu.colormenu.activeSelf);
        menu.showNextCar();
        Assert.Equal(4.5f, menu.MouseOrbit.distance);
        Assert.True(menu.SpoilerBtn.activeSelf);
        for (int i = 0; i < 4; i++) menu.showPreviousCar();
        Assert.Equal(12, menu.index);
        Assert.True(menu.GiftCarText.activeSelf);
        menu.showNextCar();
        Assert.Equal(0, menu.index);
        Assert.True(menu.sportsCars[0].activeSelf);
        Assert.True(menu.colormenu.activeSelf);
    }

    [Fact]
    public void CarPaint()
    {
        // On car 10, swatch 8 sets FerrariMat to FerrariRed, paints Door_R in swatch 9's colour
        // and saves FerrariCol 1. Swatch 4 sets FerrariMat2 to FerrariWhite, paints the body and
        // saves 0.
        DemoManager menu = Menu(10);
        menu.changeColor(8);
        Assert.Same(menu.FerrariRed, menu.FerrariMat.material);
        Assert.Equal(menu.colorButtons[9].color, Paint(menu, 10, "Door_R"));
        Assert.Equal(1, PlayerPrefs.GetInt("FerrariCol"));
        menu.changeColor(4);
        Assert.Same(menu.FerrariWhite, menu.FerrariMat2.material);
        Assert.Equal(menu.colorButtons[4].color, Paint(menu, 10));
        Assert.Equal(0, PlayerPrefs.GetInt("FerrariCol"));
    }

    [Fact]
    public void ChangeColorLeavesTheFixedPaintCars()
    {
        // Car 1's body keeps its paint when a swatch is picked.
        DemoManager menu = Menu(1);
        Color before = Paint(menu, 1);
        menu.changeColor(5);
        Assert.Equal(before, Paint(menu, 1));
    }

    [Fact]
    public void CarSelect()
    {
        // CarSelect shows FadeShowAni for about two seconds and hands the camera from
        // cameramovetest to mouseorbit after one. The car then keeps turning until one finger
        // touches the screen.
        DemoManager menu = Menu();
        Wait(1);
        menu.CarSelect();
        Assert.True(menu.FadeShowAni.activeSelf);
        Wait(1);
        Assert.True(menu.mouseorbit.enabled);
        Assert.False(menu.cameramovetest.enabled);
        Assert.True(menu.FadeShowAni.activeSelf);
        Wait(1);
        Assert.False(menu.FadeShowAni.activeSelf);
        Quaternion turned = menu.sportsCars[0].transform.rotation;
        Wait(0.5f);
        Assert.NotEqual(turned, menu.sportsCars[0].transform.rotation);
        Input.touchCount = 1;
        turned = menu.sportsCars[0].transform.rotation;
        Wait(0.5f);
        Assert.Equal(turned, menu.sportsCars[0].transform.rotation);
    }

    [Fact]
    public void CarConfirm()
    {
        // Confirming saves the shown car (4) and swatch (6) and hides the confirm button. mainmenu
        // comes back about a second later.
        DemoManager menu = Menu();
        for (int i = 0; i < 4; i++) menu.showNextCar();
        menu.changeColor(6);
        menu.CarSelectok();
        Assert.Equal(4, PlayerPrefs.GetInt("carnum"));
        Assert.Equal(6, PlayerPrefs.GetInt("carcolnum"));
        Assert.False(menu.CarSelectOkBtn.activeSelf);
        menu.mainmenu.SetActive(false);
        Wait(1.1f);
        Assert.True(menu.mainmenu.activeSelf);
    }

    [Fact]
    public void ConfirmMapsEachGreenBandBackToItsSwatch()
    {
        // Swatches 0, 8 and 9 are each saved as picked. Confirming car 1 afterwards keeps
        // carcolnum at 9.
        DemoManager menu = Menu();
        foreach (int swatch in new[] { 0, 8, 9 })
        {
            menu.changeColor(swatch);
            menu.CarSelectok();
            Assert.Equal(swatch, PlayerPrefs.GetInt("carcolnum"));
        }
        menu.showNextCar();
        menu.CarSelectok();
        Assert.Equal(1, PlayerPrefs.GetInt("carnum"));
        Assert.Equal(9, PlayerPrefs.GetInt("carcolnum"));
    }

    [Fact]
    public void CarLocks()
    {
        // CarThree unlocks car 3 only once ADManger.Instance.rewards is true. After all three
        // unlock calls, CarA, CarB and CarC are each 1.
        DemoManager menu = Menu(3);
        Assert.True(menu.LockBtn[2].activeSelf);
        menu.CarThree();
        Wait(Frame);
        Assert.True(menu.LockBtn[2].activeSelf);
        ADManger.Instance.rewards = true;
        menu.CarThree();
        Wait(Frame);
        Assert.False(menu.LockBtn[2].activeSelf);
        menu.CarOne();
        menu.CarTwo();
        Assert.Equal(1, PlayerPrefs.GetInt("CarC"));
        Assert.Equal(1, PlayerPrefs.GetInt("CarA"));
        Assert.Equal(1, PlayerPrefs.GetInt("CarB"));
    }

    [Fact]
    public void LockButtonsFollowTheShownCar()
    {
        // Car 5 shows LockBtn[0] and car 7 shows LockBtn[1]. LockBtn[1] hides a frame after CarB
        // is saved as 1.
        DemoManager menu = Menu(5);
        Assert.True(menu.LockBtn[0].activeSelf);
        menu.showNextCar();
        menu.showNextCar();
        Wait(Frame);
        Assert.False(menu.LockBtn[0].activeSelf);
        Assert.True(menu.LockBtn[1].activeSelf);
        PlayerPrefs.SetInt("CarB", 1);
        Wait(Frame);
        Assert.False(menu.LockBtn[1].activeSelf);
    }

    [Fact]
    public void SceneMove()
    {
        // The menu is reloaded for each row, and no request is expected to be pending right after
        // the load. Activating the row's SceneMove_ object should request its scene on the next
        // frame.
        string[,] moves = { { "SceneMove_Gi", "Car_Drive_Ginung" }, { "SceneMove_Ju", "Car_Drive_Juhang" }, { "SceneMove_Hi", "HighWay" }, { "SceneMove_Pa", "Parking" } };
        for (int i = 0; i < moves.GetLength(0); i++)
        {
            Menu();
            Assert.Null(SceneManager.requested);
            Obj(moves[i, 0]).SetActive(true);
            Wait(Frame);
            Assert.Equal(moves[i, 1], SceneManager.requested);
        }
    }
}
