/*
 * A clickable button: pressing tints it red and releasing loads the scene named lev; Start
 * restores time scale and unpauses audio.
 */
using UnityEngine;

public class goScene : MonoBehaviour {

    public string lev;
// Use this for initialization
    void Start()
    {

       

        Time.timeScale = 1f;
		
		AudioListener.pause = false;
        
    }



    void OnMouseDown()
    {
        GetComponent<Renderer>().material.color = Color.red;
    }


    void OnMouseUp()
    {
        Application.LoadLevel(lev);
        GetComponent<Renderer>().material.color = Color.white;
    }
}
