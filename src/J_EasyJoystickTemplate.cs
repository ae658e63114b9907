/*
 * Serializable MonoBehaviour whose constructor and overridable Main method both have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class J_EasyJoystickTemplate : MonoBehaviour {
    public J_EasyJoystickTemplate(){
    }

    public virtual void Main(){
    }
}
