/// <summary>
/// Clicking this object plays the quality_fadeout clip on its own Animation component.
/// </summary>
[System.Serializable]
public class popoutquality : UnityEngine.MonoBehaviour {
    public popoutquality() {
    }

    public  virtual void OnMouseDown() {
        ((UnityEngine.Component)(this)).animation.Play("quality_fadeout");
    }

    public  virtual void Main() {
    }

}
