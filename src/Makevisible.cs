/// <summary>
/// Swaps this renderer between Original and Transparente by MAT: 1 shows Transparente, 0 restores
/// Original. Nothing here sets MAT to 1; domat returns it to 0 after 3 seconds.
/// </summary>
[System.Serializable]
public class Makevisible : UnityEngine.MonoBehaviour {
    public UnityEngine.Material Original;
    public UnityEngine.Material Transparente;
    private int MAT;

    public Makevisible() {
    }

    public  virtual void Update() {
        if ((MAT == 1)) {
            ((UnityEngine.Component)(this)).renderer.material = this.Transparente;
            if ((MAT == 1)) {
                // A new domat starts on every frame MAT stays 1, so the earliest of them clears it
                // 3 seconds after the switch.
                this.StartCoroutine_Auto(this.domat());
            }
        } else {
            if ((MAT == 0)) {
                ((UnityEngine.Component)(this)).renderer.material = this.Original;
            }
        }
    }

    public  virtual System.Collections.IEnumerator domat() {
        yield return new UnityEngine.WaitForSeconds(3);
        MAT = 0;
    }

    public  virtual void Main() {
    }

}
