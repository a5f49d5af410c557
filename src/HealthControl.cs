[System.Serializable]
public class HealthControl : UnityEngine.MonoBehaviour {
    public static int LIVES = 3;
    public static int LIFE = 3;
    public HealthControl() {
    }
    /// <summary>
    /// LIVES are the hits left and LIFE the tries left. Once the hits run out, the Player-tagged
    /// object does its doRespawn, which spends a try and refills LIVES.
    /// </summary>
    public virtual void Update() {
        if (LIVES <= 0) UnityEngine.GameObject.FindWithTag("Player").SendMessage("doRespawn");
    }
}
