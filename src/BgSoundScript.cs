using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps its GameObject alive across scene loads so the background music is not cut off when the
/// scene changes.
/// </summary>
public class BgSoundScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // A copy kept from an earlier load of this scene plays on, so this one goes.
        if (FindObjectsOfType<BgSoundScript>(false).Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
