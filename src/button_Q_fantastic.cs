/// <summary>
/// Hover swaps the GUITexture between Over and Normal; a click sets QualitySettings.currentLevel to
/// Fantastic, the highest named quality level, and plays this object's audio.
/// </summary>
[System.Serializable]
public class button_Q_fantastic : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D Over;
    public UnityEngine.Texture2D Normal;

    public button_Q_fantastic() {
    }

    public  virtual void OnMouseEnter() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Over;
    }

    public  virtual void OnMouseExit() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Normal;
    }

    public  virtual void OnMouseDown() {
        UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fantastic;
        ((UnityEngine.Component)(this)).audio.Play();
    }

    public  virtual void Main() {
    }

}
