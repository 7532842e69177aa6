/*
 * Has no members; SmallCity adds it to the Bike for GamePlayUIController.
 */
using UnityEngine;

public class BikeSounds : MonoBehaviour
{
}
