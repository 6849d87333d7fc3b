/*
 * Moves the assigned key2 object to this object's position whenever spawnMoveKey2 is called.
 */
using UnityEngine;

[System.Serializable]
public class Key2Spawn : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject key2;

    public virtual void spawnMoveKey2()
    {
        key2.transform.position = base.transform.position;
    }

    public virtual void Main()
    {
    }
}
