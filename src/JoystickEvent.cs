// The walking character's controls: GameManager reads the anim that AnimationBinder binds.
public class JoystickEvent : AnimationBinder {
}
