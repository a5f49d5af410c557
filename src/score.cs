/// <summary>
/// Shows the static docinho, after a space, in scoreGui every frame.
/// </summary>
[System.Serializable]
public class score : UnityEngine.MonoBehaviour {
    public UnityEngine.GUIText scoreGui;
    public static int docinho;
    public score() {
    }
    public virtual void Update() {
        scoreGui.text = " " + docinho;
    }
}
