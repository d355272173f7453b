/*
 * Shows tutorial hint objects while the object named Player is inside the trigger. TutorialNumber
 * chooses which of the Left, Right and Jump hints appear. The Controller preference, defaulting to
 * 0, chooses the entry in each list, so each list needs an entry for every stored value. Leaving
 * the trigger hides the entry at that index in all three lists.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class TutorialTrigger : MonoBehaviour
{
    /// <summary>
    /// Indexed by the Controller preference, as Right and Jump are.
    /// </summary>
    public List<GameObject> Left;
    public List<GameObject> Right;
    public List<GameObject> Jump;
    /// <summary>
    /// Values 0 to 7 show hints. Any other value shows nothing on entry, but exit still hides all
    /// three.
    /// </summary>
    public int TutorialNumber;
    // Start is called before the first frame update
    void Start()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        // The check compares the object's name, not its tag.
        if (other.name== "Player")
        {
            if(TutorialNumber == 0)
            {
                Left[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
           else if (TutorialNumber == 1)
            {
                Right[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
            else if(TutorialNumber == 2)
            {
                Jump[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
            else if (TutorialNumber == 3)
            {
                 Right[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
            else if (TutorialNumber == 4)
            {
                Left[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
            else if (TutorialNumber == 5)
            {
                // Cases 5 and 7 show two hints, for example TutorialNumber 5 with Controller 1
                // activates Right[1] and Jump[1].
                Right[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
                Jump[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
            else if (TutorialNumber == 6)
            {
                 Left[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
            else if (TutorialNumber == 7)
            {
                Right[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
                Jump[PlayerPrefs.GetInt("Controller", 0)].SetActive(true);
            }
        }

    }
    void OnTriggerExit(Collider other)
    {
        if (other.name == "Player")
        {
            // The preference is read again here, so if it changed while the player was inside, a
            // different index is hidden than was shown.
            Left[PlayerPrefs.GetInt("Controller", 0)].SetActive(false);
            Right[PlayerPrefs.GetInt("Controller", 0)].SetActive(false);
            Jump[PlayerPrefs.GetInt("Controller", 0)].SetActive(false);
        }
    }
}
