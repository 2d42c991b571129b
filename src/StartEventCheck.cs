/*
 * Sets a flag once Unity runs Start, which a coroutine waits for before proceeding.
 */
using UnityEngine;

public class StartEventCheck : MonoBehaviour
{
    public bool isStartCalled;
    void Start()
    {
        isStartCalled = true;
    }
}
