// Stand-in for the outside orbit-camera script of the menu: the car-select view turns it on and
// sets its distance from the car.
using UnityEngine;

public class MouseOrbit : MonoBehaviour
{
    public float distance = 4.5f;
}
