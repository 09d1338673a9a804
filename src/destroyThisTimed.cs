/*
 * Destroys its game object destroyTime seconds after Start, five seconds unless the serialized
 * value is changed.
 */
using System;
using UnityEngine;

[Serializable]
public class destroyThisTimed : MonoBehaviour {
    public float destroyTime;
    public destroyThisTimed() => this.destroyTime = 5;
    public void Start() => Destroy(this.gameObject, this.destroyTime);
    public void Update() { }
    public void Main() { }
}
