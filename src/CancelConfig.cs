/*
 * On click, clears Config.configLoad and reloads the MainGame scene after half a second.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class CancelConfig : MonoBehaviour {
    

    public void OnClick()
    {
        Config.configLoad = false;
        Invoke("Load", 0.5f);
		
    }

    void Load()
    {
		SceneManager.LoadScene("MainGame");
    }
}
