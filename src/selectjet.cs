/*
 * Each frame, turns on the jet entry at index jet_i. It never turns other entries off.
 */
using UnityEngine;
[System.Serializable]
public class selectjet : MonoBehaviour
{
    public GameObject[] jet;
    private float i;
    public float jet_i;

    public selectjet()
    {
    }

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        this.jet[((int)(this.jet_i))].SetActive(true);
    }

    public virtual void Main()
    {
    }

}
