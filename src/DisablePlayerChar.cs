/*
 * Hides child objects 2 and 4 of the Player that enters this trigger. rewind shows them again, and
 * it runs both when this component is disabled and when Health.OnDie fires.
 */
using UnityEngine;

public class DisablePlayerChar : MonoBehaviour
{
    private bool IsFirst = false;
    private GameObject Char = null;
    // Start is called before the first frame update
    void Start()
    {

    }
    void OnEnable()
    {
        // IsFirst stays true after OnDisable, so re-enabling does not add rewind to the static
        // event a second time.
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }
    void OnDisable()
    {
        rewind();
    }
    private void OnTriggerEnter(Collider input)
    {
        if (input.CompareTag("Player"))
        {
            Char = input.gameObject;
            Char.transform.GetChild(2).gameObject.SetActive(false);
            Char.transform.GetChild(4).gameObject.SetActive(false);
        }
    }

    public void rewind()
    {
        // Char is set only after a Player has entered, so a rewind before that has nothing to
        // restore.
        if (Char == null)
            return;

        Char.transform.GetChild(2).gameObject.SetActive(true);
        Char.transform.GetChild(4).gameObject.SetActive(true);
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
}
