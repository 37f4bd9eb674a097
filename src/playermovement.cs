using UnityEngine;

public class playermovement : MonoBehaviour {

	private bool facingright; //whether the character currently faces right
	private Animator anim; //for animations
	private bool grounded = false; //to check if player is grounded
	public Transform groundcheck;
	private float groundradius = 0.2f; //circle radius related to check if circle overlaps with ground layer
	public LayerMask whatisground; //which layers the circle can overlap with
	public float maxspeed = 10f, jumpforce =700f;
	public bool dead = false;
	//sound files
	public AudioClip[] playeraudio;
	
	// Use this for initialization
	void Start () //Start to function
	{
		anim = GetComponent<Animator>();
	}

	void PlaySound(int clip) //function to paly audio files
	{
		// clip must index playeraudio: 0 is the jump sound, 1 the death sound.
		audio.clip = playeraudio[clip];
		audio.Play();
	}

	void FixedUpdate() 
	{
		if (dead) //if the character is dead, skip movement handling
			return;
		// Only refreshed here, so Update's jump check uses the last physics step's value.
		grounded = Physics2D.OverlapCircle(groundcheck.position,groundradius, whatisground); //return true if circle overlaps with layer at that location
		anim.SetBool("ground",grounded); //telling the animator the condition of character

		anim.SetFloat("vspeed", rigidbody2D.velocity.y); //vertical velocity of player always directed by rigidbody 2D


		float movex = CFInput.GetAxis("Horizontal"); //cf input replaces the standard Horizontal input axis 
													 //for using a custome keycode (keycode.x)
													


		anim.SetFloat("speed",Mathf.Abs(movex)); //set the absolute value of speed 
		// Only horizontal speed is overwritten; vertical velocity is kept so gravity and jumps
		// still act.
		rigidbody2D.velocity = new Vector2(movex*maxspeed, rigidbody2D.velocity.y);

		if(movex>0 && facingright==false) //if the character doesn't face in the right direction
		{
			flip();
		}
		else if(movex<0 && facingright ==true)
		{
			flip ();
		}
	
	}

	void Update()
	{
		if (dead) //leave once the death sound ends
		{
			if (!audio.isPlaying)
				Application.LoadLevel ("menu"); //load menu screen
			return;
		}
		// Checked in Update because GetButtonDown is true for one frame only, which FixedUpdate
		// could miss.
		if (grounded && CFInput.GetButtonDown("jump"))
		{
			PlaySound(0); //jump sound
			// Cleared at once so the jump animation starts before the next ground check.
			anim.SetBool("ground",false);
			rigidbody2D.AddForce(new Vector2(0, jumpforce));
		}
	}

	void flip() //function to change direction
	{
		facingright = !facingright; //change the direction bool
		Vector3 theScale = transform.localScale; //store the local scale
		theScale.x *= -1; //flipping the local scale for changing direction
		transform.localScale = theScale; //apply the scale to the object
	}

	void OnCollisionEnter2D(Collision2D otherCollider) //on collision of character with another object
	{
		// Matches by object name, so a projectile counts only if named exactly "bullet".
		if (otherCollider.gameObject.name == "bullet") {
			PlaySound (1); //death sound
			anim.SetTrigger ("death"); //death animation trigger
			// Set before leaving the scene so addpoint stops scoring projectiles destroyed from
			// now on.
			dead = true; //change state
		}
	}
}
