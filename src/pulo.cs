/// <summary>
/// On each frame the Jump button goes down, spawns a copy of JumpEffect at this object's current
/// position and rotation.
/// </summary>
[System.Serializable]
public class pulo : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform JumpEffect;

    public pulo() {
    }

    public  virtual void Update() {
        if ((UnityEngine.Input.GetButtonDown("Jump"))) {
            UnityEngine.Object.Instantiate(JumpEffect, ((UnityEngine.Component)(this)).transform.position, ((UnityEngine.Component)(this)).transform.rotation);
        }
    }

    public  virtual void Main() {
    }

}
