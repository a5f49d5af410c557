// Stand-in for a renderer's image effect that the pause script looks up on the main camera:
// an empty behaviour, since nothing is rendered here.
public class SepiaToneEffect : UnityEngine.MonoBehaviour
{
}
