/// <summary>
/// Destroys its own GameObject lifeTime seconds (0.5 by default) after Awake schedules the removal.
/// </summary>
[System.Serializable]
public class destruindo_audio : UnityEngine.MonoBehaviour {
    public float lifeTime = 0.5f;

    public  virtual void Awake() {
        UnityEngine.Object.Destroy(((UnityEngine.Component)(this)).gameObject, this.lifeTime);
    }

    public  virtual void Main() {
    }

}
