/*
 * Announces the player's death to OnPlayerDie subscribers whenever Die is called.
 */
using System;
using UnityEngine;

public class NewDoggoMovement : MonoBehaviour
{
    public static event Action OnPlayerDie;

    //methods

    public void Die()
    {
        OnPlayerDie?.Invoke();
    }
}
