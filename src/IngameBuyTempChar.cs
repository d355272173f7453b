/*
 * Each time this object is enabled, it loads the sprite named by the shared temporary-character
 * index from Resources and displays it.
 */
using UnityEngine;
using UnityEngine.UI;

public class IngameBuyTempChar : MonoBehaviour {

    public Image TempCharImage;

    void OnEnable()
    {
        Sprite sp = Resources.Load("CharImage/" + InsDonDestroy.Ins.aTempCharacterIndex.ToString(), typeof(Sprite)) as Sprite;
        TempCharImage.sprite = sp;
    }
}
