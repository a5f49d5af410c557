/// <summary>
/// Spawns particula at this object's position and rotation when an object tagged Player enters the
/// trigger, then destroys this object so the burst happens once.
/// </summary>
[System.Serializable]
public class ParticleBurstTrigger : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform particula;
    public ParticleBurstTrigger() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if (((UnityEngine.Component)other).gameObject.tag == "Player") {
            UnityEngine.Object.Instantiate(particula, transform.position, transform.rotation);
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }
    }
}
