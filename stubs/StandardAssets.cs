// Stand-ins for Unity's Standard Assets MouseLook and CharacterMotor: the game's scripts only switch
// them on and off, and no mouse moves or physics drive them here.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
}

public class CharacterMotor : MonoBehaviour
{
}
