/*
 * Quits the application when Escape is pressed; the other handlers are empty.
 */
using UnityEngine;
[System.Serializable]
public class quit : MonoBehaviour
{

    public quit()
    {
    }

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();

    }

    public virtual void OnMouseDown()
    {
    }

    public virtual void Main()
    {
    }

}
