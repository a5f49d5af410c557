/// <summary>
/// Hover swaps the GUITexture between Over and Normal. A click runs as a coroutine: it fades out
/// the Menu object, hides the quality, credits and how-to panels, plays this object's audio and,
/// after 3 seconds, loads Candyzilla_level_01.
/// </summary>
[System.Serializable]
public class button_PLAY : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D Over;
    public UnityEngine.Texture2D Normal;

    public button_PLAY() {
    }

    public  virtual void OnMouseEnter() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Over;
    }

    public  virtual void OnMouseExit() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Normal;
    }

    public  virtual System.Collections.IEnumerator OnMouseDown() {
        UnityEngine.GameObject Menu = UnityEngine.GameObject.Find("Menu");
        Menu.animation.Play("fade_out");
        UnityEngine.GameObject quality = UnityEngine.GameObject.Find("pop_quality");
        quality.animation.Play("quality_invisible");
        UnityEngine.GameObject Credit = UnityEngine.GameObject.Find("pop_credit");
        Credit.animation.Play("invisible");
        UnityEngine.GameObject how = UnityEngine.GameObject.Find("pop_how");
        how.animation.Play("invisible");
        ((UnityEngine.Component)(this)).audio.Play();
        // WaitForSeconds counts scaled time, so the fade and click sound get to play before
        // LoadLevel replaces the scene.
        yield return new UnityEngine.WaitForSeconds(3);
        UnityEngine.Application.LoadLevel("Candyzilla_level_01");
    }

    public  virtual void Main() {
    }

}
