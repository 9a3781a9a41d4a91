using UnityEngine;

public class GameLogic : MonoBehaviour
{
    // Gun targets left in the level; each DamageReceiver counts it down when it detonates.
    public static int MachineGun;

    void Start()
    {
        MachineGun = FindObjectsOfType<DamageReceiver>().Length;
    }
}
