using UnityEngine;

/// <summary>
/// The car. Each frame it reads its speed in whole km/h from its Rigidbody and puts the pedals on
/// its wheels: motor torque from MotorInputTouch x MotorCo, brake torque from brakePower, and the
/// full brake while the brake pedal is held (breakon 1).
/// </summary>
[System.Serializable]
public class CarControleScriptAndroid : MonoBehaviour
{
    public float brakePower; //刹车力
    public int currentSpeed; //当前速度 km/h
    public float MotorInputTouch; //油门
    public float MotorCo; //油门系数
    public int gearRwork; //倒车档
    public int breakon; //刹车踏板
    public GameObject BackMirror; //后视镜
    public WheelCollider[] wheels; //车轮碰撞器
    public float motorTorque = 500f;
    public float fullBrakeTorque = 1000f;
    Rigidbody body;

    public void Awake()
    {
        body = GetComponent<Rigidbody>();
    }

    public void Update()
    {
        currentSpeed = (int)(body.velocity.magnitude * 3.6f);
        foreach (WheelCollider wheel in wheels)
        {
            wheel.motorTorque = motorTorque * MotorInputTouch * MotorCo;
            wheel.brakeTorque = breakon == 1 ? fullBrakeTorque : brakePower;
        }
    }

    public void brakeenter() //踩刹车
    {
        breakon = 1;
    }

    public void brakeexit() //松刹车
    {
        breakon = 0;
    }
}
