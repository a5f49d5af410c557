/// <summary>
/// Each frame casts a line from this object to the Player-tagged transform found in Awake and
/// inspects the first collider the line hits. If that collider's object is tagged cenario, its name
/// is printed and its Makevisible component gets MAT set to 1, turning it see-through for a few
/// seconds; objects tagged Stone are only printed.
/// </summary>
[System.Serializable]
public class OnFrontOFCAM : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform target;
    public UnityEngine.Material Transparente;
    public UnityEngine.Material Stone;

    public OnFrontOFCAM() {
    }

    public  virtual void Awake() {
        // FindWithTag gives null when no Player-tagged object is active, which makes this line
        // throw, so the player must exist before this Awake runs.
        this.target = UnityEngine.GameObject.FindWithTag("Player").transform;
    }

    public  virtual void Update() {
        UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
        //     position: position to check if something is between the camera and player
        //    target: the position of the target (e.g. player)
        //    hit: variable that will get information out
        if (UnityEngine.Physics.Linecast(((UnityEngine.Component)(this)).transform.position, this.target.position, out hit)) {
            // Only the nearest collider along the line counts, so a second obstacle behind the
            // first stays opaque while the first still blocks the line.
            if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "cenario"))) {
                UnityEngine.MonoBehaviour.print(("iten no caminho:" + UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "name")));
                System.Object makevizi = UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "GetComponent", new System.Object[] {
                            "Makevisible"}, typeof(UnityEngine.MonoBehaviour));
                // GetComponent by name returns null when the hit object has no Makevisible, and
                // setting MAT on null then fails.
                Boo.Lang.Runtime.RuntimeServices.SetProperty(makevizi, "MAT", 1);
            }
            // Stone-tagged hits are logged by name but their material is left unchanged.
            if ((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "Stone"))) {
                UnityEngine.MonoBehaviour.print(("iten no caminho:" + UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "name")));
            }
        }
    }

    public  virtual void Main() {
    }

}
