/// <summary>
/// Swaps the GUITexture to Over on mouse enter and back to Normal on exit. A click plays
/// quality_fadein on the pop_quality panel and this object's audio, then puts the how-to and
/// credits panels into invisible, so only the quality panel stays shown.
/// </summary>
[System.Serializable]
public class button_OPTION : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D Over;
    public UnityEngine.Texture2D Normal;

    public button_OPTION() {
    }

    public  virtual void OnMouseEnter() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Over;
    }

    public  virtual void OnMouseExit() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Normal;
    }

    public  virtual void OnMouseDown() {
        UnityEngine.GameObject quality = UnityEngine.GameObject.Find("pop_quality");
        quality.animation.Play("quality_fadein");
        ((UnityEngine.Component)(this)).audio.Play();
        UnityEngine.GameObject how = UnityEngine.GameObject.Find("pop_how");
        how.animation.Play("invisible");
        UnityEngine.GameObject Credit = UnityEngine.GameObject.Find("pop_credit");
        Credit.animation.Play("invisible");
    }

    public  virtual void Main() {
    }

}
