/// <summary>
/// Hover swaps the GUITexture between Over and Normal; a click sets QualitySettings.currentLevel to
/// the middle Good level and plays this object's audio.
/// </summary>
[System.Serializable]
public class button_Q_good : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D Over;
    public UnityEngine.Texture2D Normal;

    public button_Q_good() {
    }

    public  virtual void OnMouseEnter() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Over;
    }

    public  virtual void OnMouseExit() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Normal;
    }

    public  virtual void OnMouseDown() {
        UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Good;
        ((UnityEngine.Component)(this)).audio.Play();
    }

    public  virtual void Main() {
    }

}
