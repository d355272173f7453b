using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the exit prompt on the back key; Exit quits the app.
/// </summary>
public class LobbyExit : MonoBehaviour
{
    public GameObject ExitSet;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // GetKey stays true while held, so the prompt is set active every frame the key is down.
        if (Input.GetKey(KeyCode.Escape))
        {
            ExitSet.SetActive(true);
        }
    }

    public void Exit()
    {
        Application.Quit();
    }
}
