using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class UIPauseMenu : MonoBehaviour
{
    private bool pauseActive;
    private Image imageRenderer;

    //mono behaviour

    private void Awake()
    {
        imageRenderer = GetComponent<Image>();
    }

    private void Start()
    {
        DoggoOrdersInputReader.OnPausePressed += DoggoOrdersInputReader_OnPausePressed;

        // Subscribing before deactivating keeps the handler live while the overlay is hidden, so
        // pause can reopen it.
        gameObject.SetActive(false);
    }

    //events

    private void DoggoOrdersInputReader_OnPausePressed()
    {
        // The static event keeps this handler after destruction; Unity's overloaded null check
        // skips destroyed objects.
        if (this == null) return;
        
        if (pauseActive)
        {
            gameObject.SetActive(false);
            Time.timeScale = 1f;
            pauseActive = false;
        }
        else
        {
            gameObject.SetActive(true);
            Time.timeScale = 0f;
            pauseActive = true;
        }
    }

    //methods

    public void QuitGame()
    {
        Application.Quit();
    }
}
