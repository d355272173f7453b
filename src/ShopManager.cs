using UnityEngine;

public class ShopManager : MonoBehaviour {

    /// <summary>
    /// Unity creates MonoBehaviours through components, not through this constructor.
    /// </summary>
    public ShopManager ()
	{
		
	}
}
