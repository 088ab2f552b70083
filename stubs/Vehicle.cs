// Stands in for the third-party vehicle physics asset that drives the player cars, which cannot be
// had here: the car controller each player car carries, and the repair that the race scene calls.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool repaired;
}

public static class RCC_Customization
{
    public static void RepairCar(RCC_CarControllerV3 car)
    {
        car.repaired = true;
    }
}
