/*
 * Holds the player's car, which the start sets on an object tagged GameController.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public CarManager playerCarManager;
}
