/// <summary>
/// Lives 0.5 seconds by default. When it hits an object tagged Player, it takes one from
/// HealthControl.LIVES and destroys itself at once; other hits leave it to the timer.
/// </summary>
[System.Serializable]
public class ProjectileDamage : UnityEngine.MonoBehaviour {
    public float lifeTime;
    public ProjectileDamage() {
        lifeTime = 0.5f;
    }
    public virtual void Awake() {
        UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject, lifeTime);
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision hit) {
        if (hit.gameObject.tag == "Player") {
            HealthControl.LIVES--;
            print("atingido");
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }
    }
}
