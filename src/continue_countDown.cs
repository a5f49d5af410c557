/// <summary>
/// Runs a continue countdown: every frame it sets Time.timeScale to 0.1, shows the static count in
/// numberGui and lowers it by one each damageRate seconds. Holding Y accepts, adding 3 to
/// HealthControl.LIVES and LIFE, taking one from candyzilla_stats.continues, restoring speed 1 and
/// destroying this object. At zero it spawns gameover, restores speed, adds the same 3, hides the
/// cursor and destroys itself.
/// </summary>
[System.Serializable]
public class continue_countDown : UnityEngine.MonoBehaviour {
    public static int count;
    public UnityEngine.GUIText numberGui;
    public float damageRate = 3f;
    private float nextDamage;
    public UnityEngine.Transform gameover;

    public continue_countDown() {
    }

     static continue_countDown() {
    }

    public  virtual void Awake() {
        count = 9;
    }

    public  virtual void Update() {
        UnityEngine.Time.timeScale = 0.1f;
        this.numberGui.text = (" " + count);
        // Time.time advances at the scaled rate, and nextDamage starts at 0, so the first frame
        // already takes count from 9 to 8.
        if (((count >= 1) && !(UnityEngine.Time.time <= this.nextDamage))) {
            this.nextDamage = (UnityEngine.Time.time + this.damageRate);
            count = (count - 1);
        }
        if ((count <= 0)) {
            UnityEngine.Object.Instantiate(this.gameover);
            UnityEngine.Time.timeScale = 1f;
            HealthControl.LIVES = (HealthControl.LIVES + 3);
            HealthControl.LIFE = (HealthControl.LIFE + 3);
            UnityEngine.Screen.showCursor = false;
            UnityEngine.Object.Destroy(((UnityEngine.Component)(this)).gameObject);
        }
        if ((UnityEngine.Input.GetKey(UnityEngine.KeyCode.Y))) {
            HealthControl.LIVES = (HealthControl.LIVES + 3);
            HealthControl.LIFE = (HealthControl.LIFE + 3);
            UnityEngine.Time.timeScale = 1f;
            candyzilla_stats.continues = (candyzilla_stats.continues - 1);
            UnityEngine.Object.Destroy(((UnityEngine.Component)(this)).gameObject);
        }
    }

    public  virtual void Main() {
    }

}
