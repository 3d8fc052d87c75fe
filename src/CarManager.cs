/*
 * Carries a driver name; the start makes one for each name it is given.
 */
using UnityEngine;

public class CarManager : MonoBehaviour
{
    public string driverName;
}
