/// <summary>
/// Steers this object toward the object tagged Player, eases its height to sit above it, and fires
/// bullitPrefab at it. Each frame Update first lerps the height. Then, when Move reports the target
/// within range but not too close, it turns, walks forward and may call Shoot, which fires at most
/// once per whole second of game time.
/// </summary>
[System.Serializable]
public class EnemyAttacker : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform target;
    public UnityEngine.Transform bullitPrefab;
    /// <summary>
    /// Holds the last seconds value passed to Shoot; it starts null, so the first call is not
    /// skipped.
    /// </summary>
    public object savedTime;
    public float movespeed;
    public float range;
    public float atackrange;
    public float tocloser;
    public float height;
    public float damp;
    public float heightDamping;
    public EnemyAttacker() {
        movespeed = 5f;
        range = 10f;
        atackrange = 10f;
        tocloser = 5f;
        height = 1f;
        damp = 6f;
        heightDamping = 2f;
    }
    public virtual void Awake() {
        target = (UnityEngine.Transform) UnityEngine.GameObject.FindWithTag("Player").transform;
    }
    public virtual void Update() {
        if (!target) return;
        float wantedHeight = target.position.y + height;
        float currentHeight = transform.position.y;
        // The factor heightDamping * deltaTime closes a share of the gap each frame: at 2 and 60
        // fps, about 3% per frame.
        currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, heightDamping * UnityEngine.Time.deltaTime);
        UnityEngine.Quaternion rotation;
        int seconds;
        int secmod2;
        transform.position = new UnityEngine.Vector3(transform.position.x, currentHeight, transform.position.z);
        if (((bool)target) && Move()) {
            rotation = UnityEngine.Quaternion.LookRotation(target.position - transform.position);
            transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotation, UnityEngine.Time.deltaTime * damp);
            transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * movespeed);
            seconds = (int) UnityEngine.Time.time;
            // Shooting needs an odd whole second, so a target within atackrange gets shots at
            // seconds 1, 3, 5 and so on, at most one every two seconds.
            secmod2 = seconds % 2;
            if (secmod2 != 0 && UnityEngine.Vector3.Distance(transform.position, target.position) <= atackrange) Shoot(seconds);
        }
    }
    public virtual void Shoot(object seconds) {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(seconds, savedTime)) return;
        // Instantiate the prefab
        object bulli = UnityEngine.Object.Instantiate(bullitPrefab, (transform.Find("spawnpointfantasma")).transform.position, UnityEngine.Quaternion.identity);
        UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(bulli, "rigidbody"), "AddForce", new object[] {
            transform.forward * 1000
        }, typeof(UnityEngine.MonoBehaviour));
        animation.PlayQueued("shoot", UnityEngine.QueueMode.PlayNow);
        savedTime = seconds;
        animation.PlayQueued("fly", UnityEngine.QueueMode.CompleteOthers);
    }
    public virtual bool Move() {
        // Returns true only when the distance is above tocloser and at most range; with the
        // defaults, between 5 and 10 units.
        if (UnityEngine.Vector3.Distance(transform.position, target.position) > range) return false;
        if (UnityEngine.Vector3.Distance(transform.position, target.position) > tocloser) return true;
        print("stay");
        return false;
    }
}
