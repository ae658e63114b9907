/*
 * Spawns an unrotated copy of prefab at this object's current position on a timer set up in Start.
 */
using UnityEngine;

[System.Serializable]
public partial class flowerScript1 : MonoBehaviour {
    public GameObject prefab;

    public flowerScript1(){
    }

    public virtual void Start(){
        // The name string must match dropFlower exactly; drops happen at 1 s, 4 s, 7 s and so on.
        InvokeRepeating("dropFlower", 1, 3);
    }

    public virtual void Update(){
    }

    public virtual void dropFlower(){
        Object.Instantiate(prefab, transform.position, Quaternion.identity);
    }

    public virtual void Main(){
    }
}
