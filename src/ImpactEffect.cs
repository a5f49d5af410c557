/// <summary>
/// Destroys its object 0.5 seconds after Awake by default, or sooner on its first collision, where
/// it spawns particula at the first contact point.
/// </summary>
[System.Serializable]
public class ImpactEffect : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform particula;
    public float lifeTime;
    public ImpactEffect() {
        lifeTime = 0.5f;
    }
    public virtual void Awake() {
        UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject, lifeTime);
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision collision) {
        UnityEngine.ContactPoint hit = collision.contacts[0];
        // Rotates world up onto the surface normal, so the spawned object's up axis points out of
        // the hit surface.
        UnityEngine.Quaternion rot = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, hit.normal);
        UnityEngine.Vector3 pos = hit.point;
        UnityEngine.Object.Instantiate(particula, pos, rot);
        UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
    }
}
