/*
 * Serializable MonoBehaviour holding only an empty constructor and an empty virtual Main.
 */
using UnityEngine;

[System.Serializable]
public class J_EasyTouchTemplate : MonoBehaviour {
    public J_EasyTouchTemplate(){
    }

    public virtual void Main(){
    }
}
