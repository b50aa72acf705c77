/*
 * Keeps a static instance and announces level start on its first frame, and level end on request,
 * through static events.
 */
using System;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance { get; private set; }

    public static event Action OnLevelStart;
    public static event Action OnLevelEnd;

    public float respawnTime = 3f;

    //mono behaviour

    private void Awake()
    {
        // Each Awake overwrites Instance, so the last manager created wins.
        Instance = this;
    }

    private void Start()
    {
        OnLevelStart?.Invoke();
    }

    //methods

    public void EndLevel()
    {
        OnLevelEnd?.Invoke();
    }
}
