using UnityEngine;
using Xunit;

public class TriggerTests : Play
{
    [Fact]
    public void StopTruck()
    {
        Load("Car_Drive_Juhang");
        SceneJuhang course = Find<SceneJuhang>();
        Collider car = Obj("MainCar").GetComponent<Collider>();
        GameObject truck = Obj("StopTruck333");
        Wait(1f / 30f);
        Assert.False(truck.transform.Find("Lens_FL").GetComponent<SpriteRenderer>().enabled);
        Wait(0.4f);
        Assert.True(truck.transform.Find("Lens_RR").GetComponent<SpriteRenderer>().enabled);
        truck.SendMessage("OnTriggerEnter", car);
        Assert.Equal(93, course.score);
        Obj("StopTruck2").SendMessage("OnTriggerEnter", car);
        Assert.Equal(86, course.score);
        Obj("StopTruck444").SendMessage("OnTriggerEnter", car);
        Assert.Equal(0, course.score);
        Assert.Equal("因交通事故而被取消资格", course.gamjumtxt.text);
    }
}
