using UnityEngine;

public class AnimationBinder : MonoBehaviour
{
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any Inspector assignment; null if this object has no Animator.
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
