using UnityEngine;

public class NoDestroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The object survives scene loads until something destroys it explicitly.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
