/// <summary>
/// Clicking this object plays the popout clip on its own Animation component.
/// </summary>
[System.Serializable]
public class popout : UnityEngine.MonoBehaviour {
    public popout() {
    }

    public  virtual void OnMouseDown() {
        ((UnityEngine.Component)(this)).animation.Play("popout");
    }

    public  virtual void Main() {
    }

}
