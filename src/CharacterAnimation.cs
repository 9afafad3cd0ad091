using UnityEngine;

/// <summary>
/// CHARACTER ANIMATION CONTROLLER MAIN FUNCTIONS AND VARIABLES

/// </summary>
public class CharacterAnimation : MonoBehaviour
{
	private Animator CharAnim; // Character animator component;


	// CHARACTER ANIMATOR MECHANISM


	//Sitting Characters
	public bool sitting2;
    //Standing characters
    public bool standing;
    public bool walking;
    public bool Dancing;
    public bool islying;
    public bool IdleWalk;

    public bool isServe;
    public bool isDrinking;
    public bool isSwing;
    public bool inCircle;

    public bool SitDie1;
    public bool rightSit;
    public bool leftSit;

	void Awake()
	{
	}
		
	// Use this for initialization
	void Start ()
	{ 	
	// Get the animator component
	CharAnim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
    // When another animation is called the character transition to new animations where there will be a very small transition time
    // Animation variables will be set to false once they start cycle
	void Update ()
	{
		// Each flag is a one-shot request: applied on the next frame, then cleared so the Animator
		// parameters are set only once.
		if (sitting2)
		{
			// Transit fires together with the target bool; both names must match Animator
			// parameters exactly.
			CharAnim.SetTrigger("Transit"); 
			CharAnim.SetBool("sittingIdle",true);
			sitting2 = false;

		}		
		// Several flags may be set in one frame; all are applied, in this order.
		if (walking)
		{
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool("Walk",true);
			walking = false;
		}

		if (Dancing)
		{
			CharAnim.SetTrigger("Transit");  
			CharAnim.SetBool("Dance",true);
			Dancing = false;
		}  

		if (islying)
		{
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool("lying",true);
			islying = false;
		}

		if (IdleWalk)
		{
			CharAnim.SetTrigger("Transit");
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool("IdleWalk",true);
			IdleWalk = false;
		}



		// Serve, SitDrink and SwingLegs are set without the Transit trigger.
		if (isServe)
		{
			CharAnim.SetBool("Serve",true);
			isServe = false;

		}
		if (isDrinking)
		{
			CharAnim.SetBool("SitDrink",true);
			isDrinking = false;

		}
		if (isSwing)
		{
			CharAnim.SetBool("SwingLegs",true);
			isSwing = false;

		}
		if (inCircle)
		{
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool("CircleWalk",true);
			inCircle = false;

		}
		if (SitDie1)
		{
			CharAnim.SetTrigger("Transit");
			CharAnim.SetBool("SitDie1",true);
			SitDie1 = false;
		}

	}

}
