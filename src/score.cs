/*
 * Writes the current gameOn.score and the stored best score into this object's TextMesh as
 * "current/best" every frame.
 */
using UnityEngine;
[System.Serializable]
public class score : MonoBehaviour
{

    public score()
    {
    }

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        ((TextMesh)this.GetComponent(typeof(TextMesh))).text = ((string.Empty) + gameOn.score + "/") + PlayerPrefs.GetFloat("score");
    }

    public virtual void Main()
    {
    }

}
