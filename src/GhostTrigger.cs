/// <summary>
/// When an object tagged Player enters this trigger, spawns fantasma at this object's position and
/// rotation, then destroys this object so it fires once.
/// </summary>
[System.Serializable]
public class GhostTrigger : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform fantasma;
    public GhostTrigger() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if (((UnityEngine.Component)other).gameObject.tag == "Player") {
            UnityEngine.Object.Instantiate(fantasma, transform.position, transform.rotation);
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }
    }
}
