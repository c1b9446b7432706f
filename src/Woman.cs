// The character's own script: GameManager reads the anim that AnimationBinder binds.
public class Woman : AnimationBinder {
}
