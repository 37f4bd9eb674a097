// A plain stand-in for the touch controls' CFInput, not the real one: it answers from what the host sets for the frame.
public static class CFInput {
	public static float horizontal;
	public static string down, up;
	public static float GetAxis (string name) { return name == "Horizontal" ? horizontal : 0; }
	public static bool GetButtonDown (string name) { return name == down; }
	public static bool GetButtonUp (string name) { return name == up; }
}
