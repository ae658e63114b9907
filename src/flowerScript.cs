/*
 * Spawns an unrotated copy of prefab at this object's position on a repeating timer started in
 * Start.
 */
using UnityEngine;

[System.Serializable]
public partial class flowerScript : MonoBehaviour {
    public GameObject prefab;

    public flowerScript(){
    }

    public virtual void Start(){
        // The method is found by its name string, so renaming dropFlower stops spawning; first
        // drop at 1 s, then every 4 s.
        InvokeRepeating("dropFlower", 1, 4);
    }

    public virtual void Update(){
    }

    public virtual void dropFlower(){
        Object.Instantiate(prefab, transform.position, Quaternion.identity);
    }

    public virtual void Main(){
    }
}
