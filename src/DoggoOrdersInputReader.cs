using System;
using UnityEngine;

public class DoggoOrdersInputReader : MonoBehaviour
{
    public static event Action OnPausePressed;

    //mono behaviour

    private void Update()
    {
        // Update runs at timeScale 0 too, so a second press lifts the pause.
        if (Input.GetKeyDown(KeyCode.Escape)) OnPausePressed?.Invoke();
    }
}
