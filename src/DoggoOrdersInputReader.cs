/*
 * Raises the static OnPausePressed event in each frame in which Escape counts as newly pressed.
 */
using System;
using UnityEngine;

public class DoggoOrdersInputReader : MonoBehaviour
{
    public static event Action OnPausePressed;

    //mono behaviour

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) OnPausePressed?.Invoke();
    }
}
