/// <summary>
/// Hover swaps the GUITexture between Over and Normal; a click fades out the object named title,
/// plays this object's audio and then loads the 2D_voodunga scene.
/// </summary>
[System.Serializable]
public class TitleStartButton : UnityEngine.MonoBehaviour {
    public UnityEngine.Texture2D Over;
    public UnityEngine.Texture2D Normal;

    public TitleStartButton() {
    }

    public  virtual void OnMouseEnter() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Over;
    }

    public  virtual void OnMouseExit() {
        ((UnityEngine.Component)(this)).guiTexture.texture = this.Normal;
    }

    public  virtual System.Collections.IEnumerator OnMouseDown() {
        UnityEngine.GameObject Title = UnityEngine.GameObject.Find("title");
        Title.animation.Play("fadeout");
        ((UnityEngine.Component)(this)).audio.Play();
        // The 3-second wait lets the fadeout animation run before LoadLevel replaces the scene.
        yield return new UnityEngine.WaitForSeconds(3);
        UnityEngine.Application.LoadLevel("2D_voodunga");
    }

    public  virtual void Main() {
    }

}
