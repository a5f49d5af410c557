/// <summary>
/// When an object tagged Player enters this trigger, adds 10 to score.docinho, spawns particula at
/// this object's position and rotation, then destroys this object.
/// </summary>
[System.Serializable]
public class CoinPickup : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform particula;
    public CoinPickup() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if (((UnityEngine.Component)other).gameObject.tag == "Player") {
            score.docinho += 10;
            UnityEngine.Object.Instantiate(particula, transform.position, transform.rotation);
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }
    }
}
