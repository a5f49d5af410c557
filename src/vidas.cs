/// <summary>
/// Each frame copies the static HealthControl.LIFE into the shared static LifeValue and shows it,
/// space-prefixed, in vidasGui.
/// </summary>
[System.Serializable]
public class vidas : UnityEngine.MonoBehaviour {
    public UnityEngine.GUIText vidasGui;
    public static int LifeValue;

    public vidas() {
    }

    public  virtual void Update() {
        LifeValue = HealthControl.LIFE;
        this.vidasGui.text = (" " + LifeValue);
    }

    public  virtual void Main() {
    }

}
