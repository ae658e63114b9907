/*
 * Serializable MonoBehaviour with an empty constructor and an empty overridable Main method.
 */
using UnityEngine;

[System.Serializable]
public class J_EasyButtonTemplate : MonoBehaviour {
    public J_EasyButtonTemplate(){
    }

    public virtual void Main(){
    }
}
