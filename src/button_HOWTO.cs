/// <summary>
/// Swaps the GUITexture to Over on mouse enter and back to Normal on exit. A click plays fadein on
/// the pop_how panel and this object's audio, then puts the quality and credits panels into their
/// invisible clips, so only the how-to panel stays shown.
/// </summary>
[System.Serializable]
public class button_HOWTO : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D Over;
    public UnityEngine.Texture2D Normal;

    public button_HOWTO() {
    }

    public  virtual void OnMouseEnter() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Over;
    }

    public  virtual void OnMouseExit() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Normal;
    }

    public  virtual void OnMouseDown() {
        UnityEngine.GameObject how = UnityEngine.GameObject.Find("pop_how");
        how.animation.Play("fadein");
        ((UnityEngine.Component)(this)).audio.Play();
        UnityEngine.GameObject quality = UnityEngine.GameObject.Find("pop_quality");
        quality.animation.Play("quality_invisible");
        UnityEngine.GameObject Credit = UnityEngine.GameObject.Find("pop_credit");
        Credit.animation.Play("invisible");
    }

    public  virtual void Main() {
    }

}
