/*
 * Reacts to a bullet's raycast hit by branching on the struck object's tag and, for the Target
 * tag, on the target's type. Aircraft lose health on each hit. When health runs out, the code pays
 * coins into the GameManagerScript, counts the target as finished, stops its tweens, sends it
 * DestroyMeAndParent and throws its parent with a new Rigidbody. Bonus targets and bottles score
 * on the first hit. Every award is written to gotPoints before showPoints reads it, so that
 * assignment must come first. Kills of the non-rotating aircraft also call ShowEWords, whose
 * praise popup the LoopTextsize coroutine then resizes.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// OnHit overrides the AS_BulletHiter hook; the other methods are helpers it calls directly or
/// reaches by name through Invoke and StartCoroutine.
/// </summary>
public class Hit_Body : AS_BulletHiter
{
	int health = 3;
	/// <summary>
	/// Coin amount of the latest award; each scoring branch sets it immediately before showPoints,
	/// which prints and displays it.
	/// </summary>
	int gotPoints;
	/// <summary>
	/// Cleared by LoopTextsize once its size animation ends; nothing shown here sets it to true.
	/// </summary>
	private bool isShowingWord;
	private bool Alreadyhitted;
	/// <summary>
	/// Praise popup created by ShowEWords and resized by LoopTextsize. ShowEWords overwrites it on
	/// every call, so a running resize moves on to whichever popup is newest.
	/// </summary>
	GameObject PnchWord;

	public override void OnHit(RaycastHit hit, AS_Bullet bullet) { 

		// Looked up by name on every hit; if the scene has no object called GameManager, Find
		// returns null and the GetComponent call throws before any branch runs.
		GameManagerScript GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();

		if (ParticleHit)
        {
        }

        // Check type of target!

        // For Aeroplanes
        if (hit.transform.tag == "Target")
        {
            // Rotating planes ignore bullet strength and lose exactly one health per hit, so one
            // starting at 3 dies on the third hit.
            if (hit.transform.GetComponent<Target>() && (hit.transform.GetComponent<Target>().iBelongsTo == Target.TargetType.rotatingPlane))
            {
                print("hitted Plane");
                if (hit.transform.GetComponent<AeroplaneHealth>())
                {
                    hit.transform.GetComponent<AeroplaneHealth>().health -= 1;
                }
                // Reads AeroplaneHealth even when the check above found none, so a rotatingPlane
                // without that component throws here. Only an exact 0 counts as a kill.
                if (hit.transform.GetComponent<AeroplaneHealth>().health == 0)
                {
                    // Caps the finished count at TargetCount: with FinishedTargets at 5 of 5 the
                    // count stays 5, while the coins below are still added.
                    if (GM.FinishedTargets < GM.TargetCount)
                    {
                        GM.FinishedTargets += 1;
                    }
                    GM.Coins += 500;
                    gotPoints = 500;
                    showPoints();
                    // The message goes to the target's own components; the tweens on the target
                    // and its parent are then stopped so they no longer move it.
                    hit.transform.SendMessage("DestroyMeAndParent");
                    iTween.Stop(hit.transform.gameObject);
                    iTween.Stop(hit.transform.parent.gameObject);
                    // A disabled collider is no longer hit by raycasts, so further shots pass
                    // through the dying plane instead of re-entering this branch.
                    hit.transform.GetComponent<BoxCollider>().enabled = false;
                }
            }

            if (hit.transform.GetComponent<Target>() && (hit.transform.GetComponent<Target>().iBelongsTo == Target.TargetType.Aeroplane))
            {
                print("hitted Plane");
                if (hit.transform.GetComponent<AeroplaneHealth>())
                {
                    // Subtracts the bullet's strength: health 5 with HitStrength 2 goes to 3, then
                    // 1, then -1, and the third hit passes the check below.
                    hit.transform.GetComponent<AeroplaneHealth>().health = hit.transform.GetComponent<AeroplaneHealth>().health - bullet.HitStrength;
                    hit.transform.SendMessage("HitParticleEffect");
                    if (mute.mute1 == false)
                    {
                        // The clip is loaded from Resources by name on each hit and played at the
                        // BGMusic object's position, so that object must exist.
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("BLAST"), GameObject.Find("BGMusic").transform.position);

                    }
                }
                // Unlike the rotating plane, any health at or below zero counts as a kill, so
                // overkill still registers.
                if (hit.transform.GetComponent<AeroplaneHealth>().health <= 0)
                {

                    Invoke("StartCamShake", 0);
                    ShowEWords();
                    // Removes this Hit_Body component; Unity defers the destruction to the end of
                    // the frame, so the rest of this block still runs.
                    Destroy(this);
                    if (hit.transform.GetComponent<AeroShootScript>() != null)
                        Destroy(hit.transform.GetComponent<AeroShootScript>());

                    if (GM.FinishedTargets < GM.TargetCount)
                    {
                        GM.FinishedTargets += 1;
                    }

                    // levelAlreadyPlayed is static on GameManagerScript: a first play of the level
                    // pays 800 for this kill and a replay pays 200.
                    if (GameManagerScript.levelAlreadyPlayed == false)
                    {
                        GM.Coins += 800;
                        gotPoints = 800;
                    }
                    else
                    {
                        GM.Coins += 200;
                        gotPoints = 200;
                    }
                    showPoints();
                    hit.transform.SendMessage("DestroyMeAndParent");

                    iTween.Stop(hit.transform.gameObject);
                    iTween.Stop(hit.transform.parent.gameObject);

                    // Integer Random.Range excludes its upper bound and gives 0 to 19. Eleven of
                    // those 20 values exceed 8, so about 55% of kills take this heavier, tumbling
                    // throw.
                    if (Random.Range(0, 20) > 8)
                    {
                        // Adds a fresh Rigidbody to the parent, so the whole aircraft assembly
                        // falls under physics once its tweens have stopped.
                        Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
                        // Spin axis: mostly the parent's forward, tipped against the hit's up by
                        // 0.05 to 0.2 and sideways by up to 0.3. It is then normalized, so only
                        // the 30000 factor sets the torque size.
                        Vector3 force = (hit.transform.parent.forward - hit.transform.up * Random.Range(0.05f, 0.2f) + hit.transform.parent.right * Random.Range(-0.3f, 0.3f));

                        force = force.normalized;
                        gp.AddRelativeTorque(force * 30000);
                        gp.mass = 3;
                        // Uses this object's forward, not the target's. With forward (0,0,1) and
                        // parent up (0,1,0) the sum is (0,-0.4,1), which normalizes to about
                        // (0,-0.37,0.93), so the impulse of 100 is roughly (0,-37,93).
                        Vector3 direction = (transform.forward - hit.transform.parent.up * 0.4f);
                        direction = direction.normalized;
                        gp.AddForce(direction * 100, ForceMode.Impulse);
                    }

                    else
                    {
                        // The gentler throw: a single spin about the parent's right axis and a
                        // lighter mass of 2.
                        Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
                        // Here the push follows transform.parent, the parent of this component's
                        // own object, so that object must have a parent.
                        Vector3 direction = (transform.parent.forward - hit.transform.parent.up * 0.4f);
                        direction = direction.normalized;
                        gp.AddRelativeTorque(hit.transform.parent.right * 5000);
                        gp.mass = 2;
                        gp.AddForce(direction * 100, ForceMode.Impulse);
                    }
                }
            }

            // For Fighter Planes
            if (hit.transform.GetComponent<Target>() && (hit.transform.GetComponent<Target>().iBelongsTo == Target.TargetType.FighterPlane))
            {
                // Same flow as the Aeroplane branch, with its own payouts and a 0.1 s delay before
                // StartCamShake.
                print("hitted Plane");
                if (hit.transform.GetComponent<AeroplaneHealth>())
                {
                    hit.transform.GetComponent<AeroplaneHealth>().health = hit.transform.GetComponent<AeroplaneHealth>().health - bullet.HitStrength;
                    hit.transform.SendMessage("HitParticleEffect");
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("BLAST"), GameObject.Find("BGMusic").transform.position);

                    }
                }
                if (hit.transform.GetComponent<AeroplaneHealth>().health <= 0)
                {

                    ShowEWords();
                    Destroy(this);

                    // Fighter planes carry FighterPlaneShootScript instead of AeroShootScript; it
                    // is removed in the same way when present.
                    if (hit.transform.GetComponent<FighterPlaneShootScript>() != null)
                        Destroy(hit.transform.GetComponent<FighterPlaneShootScript>());
                    Invoke("StartCamShake", 0.1f);
                    if (GM.FinishedTargets < GM.TargetCount)
                    {
                        GM.FinishedTargets += 1;
                    }
                    // Fighter kills pay 1000 on a first play and 800 on a replay.
                    if (GameManagerScript.levelAlreadyPlayed == false)
                    {
                        GM.Coins += 1000;
                        gotPoints = 1000;
                    }
                    else
                    {
                        GM.Coins += 800;
                        gotPoints = 800;
                    }
                    showPoints();

                    hit.transform.SendMessage("DestroyMeAndParent");
                    iTween.Stop(hit.transform.gameObject);
                    iTween.Stop(hit.transform.parent.gameObject);
                    // Same 55% split between the two throws as in the Aeroplane branch.
                    if (Random.Range(0, 20) > 8)
                    {

                        Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
                        Vector3 force = (hit.transform.parent.forward - hit.transform.up * Random.Range(0.05f, 0.2f) + hit.transform.parent.right * Random.Range(-0.3f, 0.3f));

                        force = force.normalized;
                        gp.AddRelativeTorque(force * 30000);
                        gp.mass = 3;
                        Vector3 direction = (transform.forward - hit.transform.parent.up * 0.4f);
                        direction = direction.normalized;
                        gp.AddForce(direction * 100, ForceMode.Impulse);
                    }
                    else
                    {
                        Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
                        Vector3 direction = (transform.parent.forward - hit.transform.parent.up * 0.4f);
                        direction = direction.normalized;
                        gp.AddRelativeTorque(hit.transform.parent.right * 5000);
                        gp.mass = 2;
                        gp.AddForce(direction * 100, ForceMode.Impulse);
                    }
                }
            }

            // For ShootingPlanes
            if (hit.transform.GetComponent<Target>() && (hit.transform.GetComponent<Target>().iBelongsTo == Target.TargetType.ShootingPlane))
            {
                // ShootingPlane kills follow the Aeroplane flow, paying 700 on a first play and
                // 250 on a replay.
                print("hitted Plane");
                if (hit.transform.GetComponent<AeroplaneHealth>())
                {
                    hit.transform.GetComponent<AeroplaneHealth>().health = hit.transform.GetComponent<AeroplaneHealth>().health - bullet.HitStrength;
                    hit.transform.SendMessage("HitParticleEffect");
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("BLAST"), GameObject.Find("BGMusic").transform.position);

                    }
                }
                if (hit.transform.GetComponent<AeroplaneHealth>().health <= 0)
                {

                    Invoke("StartCamShake", 0.1f);
                    ShowEWords();
                    Destroy(this);
                    if (hit.transform.GetComponent<AeroShootScript>() != null)
                        Destroy(hit.transform.GetComponent<AeroShootScript>());

                    if (GM.FinishedTargets < GM.TargetCount)
                    {
                        GM.FinishedTargets += 1;
                    }
                    if (GameManagerScript.levelAlreadyPlayed == false)
                    {
                        GM.Coins += 700;
                        gotPoints = 700;
                    }
                    else
                    {
                        GM.Coins += 250;
                        gotPoints = 250;
                    }
                    showPoints();

                    hit.transform.SendMessage("DestroyMeAndParent");
                    iTween.Stop(hit.transform.gameObject);
                    iTween.Stop(hit.transform.parent.gameObject);
                    if (Random.Range(0, 20) > 8)
                    {

                        Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();

                        Vector3 force = (hit.transform.parent.forward - hit.transform.up * Random.Range(0.05f, 0.2f) + hit.transform.parent.right * Random.Range(-0.3f, 0.3f));

                        force = force.normalized;
                        gp.AddRelativeTorque(force * 30000);
                        gp.mass = 3;
                        Vector3 direction = (transform.forward - hit.transform.parent.up * 0.4f);
                        direction = direction.normalized;
                        gp.AddForce(direction * 100, ForceMode.Impulse);
                    }
                    else
                    {
                        Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
                        Vector3 direction = (transform.parent.forward - hit.transform.parent.up * 0.4f);
                        direction = direction.normalized;
                        gp.AddRelativeTorque(hit.transform.parent.right * 5000);
                        gp.mass = 2;
                        gp.AddForce(direction * 100, ForceMode.Impulse);
                    }
                }
            }

            

            // For Helicopter
            if (hit.transform.GetComponent<Target>() && (hit.transform.GetComponent<Target>().iBelongsTo == Target.TargetType.Helicopter))
            {
                // Helicopters differ from the planes in two ways: the sound plays before the hit
                // effect, and a kill always gets the same tumble rather than a random choice.
                print("hitted Plane");
                if (hit.transform.GetComponent<AeroplaneHealth>())
                {
                    hit.transform.GetComponent<AeroplaneHealth>().health = hit.transform.GetComponent<AeroplaneHealth>().health- bullet.HitStrength;
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("BLAST"), GameObject.Find("BGMusic").transform.position);

                    }
                    hit.transform.SendMessage("HitParticleEffect");
                }
                if (hit.transform.GetComponent<AeroplaneHealth>().health <= 0)
                {

                    ShowEWords();
                    Destroy(this);
                    if (hit.transform.GetComponent<AeroShootScript>() != null)
                        Destroy(hit.transform.GetComponent<AeroShootScript>());

                    Invoke("StartCamShake", 0.1f);
                    if (GM.FinishedTargets < GM.TargetCount)
                    {
                        GM.FinishedTargets += 1;
                    }

                    // Helicopter kills pay 1000 on a first play and 500 on a replay.
                    if (GameManagerScript.levelAlreadyPlayed == false)
                    {
                        GM.Coins += 1000  ;
                        gotPoints = 1000;
                    }
                    else
                    {
                        GM.Coins += 500;
                        gotPoints = 500;

                    }
                    showPoints();
                    hit.transform.SendMessage("DestroyMeAndParent");
                    iTween.Stop(hit.transform.gameObject);
                    iTween.Stop(hit.transform.parent.gameObject);
                    Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
                    // The spin axis starts from the parent's up instead of its forward, and the
                    // torque factor is 50000 instead of 30000.
                    Vector3 force = (hit.transform.parent.up - hit.transform.up * Random.Range(0.05f, 0.2f) + hit.transform.parent.right * Random.Range(-0.3f, 0.3f));

                    force = force.normalized;
                    gp.AddRelativeTorque(force * 50000);
                    gp.mass = 2;
                    Vector3 direction = (transform.forward - hit.transform.parent.up * 0.4f);
                    direction = direction.normalized;
                    gp.AddForce(direction * 100, ForceMode.Impulse);
                }
            }
        }

        // For Bonus
        if (hit.transform.tag == "BonusTarget")
        {
            // Bonus targets have no health: the first hit scores, adds one to bonusCount and
            // knocks the target off its path.
            GM.bonusCount += 1;
            iTween.Stop(hit.transform.gameObject);
            iTween.Stop(hit.transform.parent.gameObject);
            // Disabling the collider keeps a later ray from scoring the same bonus again, since
            // nothing here destroys the object.
            if (hit.transform.GetComponent<BoxCollider>())
                hit.transform.GetComponent<BoxCollider>().enabled = false;

            if (mute.mute1 == false)
            {
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("PlaneBlast"), GameObject.Find("BGMusic").transform.position);

            }

            GM.Coins += 200;
            gotPoints = 200;
            showPoints();
            Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
            Vector3 direction = (transform.parent.forward - hit.transform.parent.up * 0.4f);
            direction = direction.normalized;
            gp.AddRelativeTorque(hit.transform.parent.right * 5000);
            gp.mass = 2;
            gp.AddForce(direction * 100, ForceMode.Impulse);

            // The explosion appears half a second later at this component's position, not at the
            // hit point.
            Invoke("BlastEffecct", 0.5f);
        }


        // Same scoring as BonusTarget, with no sound and the helicopter-style tumble instead of a
        // spin about the right axis.
        if (hit.transform.tag == "BonusTarget2")
        {
            GM.bonusCount += 1;
            iTween.Stop(hit.transform.gameObject);
            iTween.Stop(hit.transform.parent.gameObject);
            if (hit.transform.GetComponent<BoxCollider>())
                hit.transform.GetComponent<BoxCollider>().enabled = false;

            GM.Coins += 200;
            gotPoints = 200;
            showPoints();
            Rigidbody gp = hit.transform.parent.gameObject.AddComponent<Rigidbody>();
            Vector3 force = (hit.transform.parent.up - hit.transform.up * Random.Range(0.05f, 0.2f) + hit.transform.parent.right * Random.Range(-0.3f, 0.3f));

            force = force.normalized;
            gp.AddRelativeTorque(force * 50000);
            gp.mass = 2;
            Vector3 direction = (transform.forward - hit.transform.parent.up * 0.4f);
            direction = direction.normalized;
            gp.AddForce(direction * 100, ForceMode.Impulse);

            Invoke("BlastEffecct", 0.5f);
        }

        // For Bottle

        if (hit.transform.tag == "BonusBottle")
        {

            if (mute.mute1 == false)
            {
                // The bottle sound plays at the AS_ActionCamera object's position rather than at
                // BGMusic.
                AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("GLASS BREAK"), GameObject.Find("AS_ActionCamera").transform.position);
            }
            // The bottle stays for 0.5 s, but its collider is switched off at once so no other
            // shot scores it in that window.
            Destroy(hit.transform.gameObject, 0.5f);
            Destroy(bullet);
            if (hit.transform.GetComponent<BoxCollider>())
                hit.transform.GetComponent<BoxCollider>().enabled = false;

            GM.Coins += 100;
            gotPoints = 100;
            showPoints();
        }

        if (hit.transform.tag == "Character")
        {
        }
        // Runs for every tag, including tags no branch matched, so each call ends by removing the
        // bullet.
        Destroy(bullet);
    }

    /// <summary>
    /// Reached only through Invoke by name from the bonus branches; spawns the BasicExplosion
    /// prefab at this object's position.
    /// </summary>
    void BlastEffecct()
    {
        Instantiate(Resources.Load("BasicExplosion"), transform.position, Quaternion.identity); 
    }

    /// <summary>
    /// Shows gotPoints as a rising "+N" popup that starts at (0.5, 0.5), the centre in the viewport
    /// coordinates GUIText uses.
    /// </summary>
    void showPoints()
    {        
        print("gotPoints" + gotPoints);
        GameObject go = (GameObject)Instantiate(Resources.Load("PoinsEarned") as GameObject, new Vector3(0.5f,0.5f, 0), Quaternion.identity);
        go.GetComponent<GUIText>().text = "+" + gotPoints.ToString();
        // Font size scales with screen width through integer division, for example 1920 / 30 = 64.
        go.GetComponent<GUIText>().fontSize = Screen.width / 30;
        iTween.MoveTo(go.gameObject, iTween.Hash("y", 0.88f, "time", 1.1f, "easeType", iTween.EaseType.linear));

        // The tween needs 1.1 s to reach y 0.88, but the popup is destroyed at 0.5 s. Moving
        // linearly, it covers about 45% of the distance, to near y 0.67.
        Destroy(go, 0.5f);
    }

    /// <summary>
    /// Pulses the praise popup through width/24, /22, /19, /22 and /24 at 0.2 s steps, which gives
    /// 80, 87, 101, 87 and 80 at 1920 wide. The last size is set at 0.8 s, before ShowEWords
    /// destroys the popup at 1.2 s, and isShowingWord is cleared at 1.3 s.
    /// </summary>
    IEnumerator LoopTextsize()
    {
        PnchWord.GetComponent<GUIText>().fontSize = Screen.width / 24;
        yield return new WaitForSeconds(0.2f);
        PnchWord.GetComponent<GUIText>().fontSize = Screen.width / 22;
        yield return new WaitForSeconds(0.2f);
        PnchWord.GetComponent<GUIText>().fontSize = Screen.width / 19;
        yield return new WaitForSeconds(0.2f);
        PnchWord.GetComponent<GUIText>().fontSize = Screen.width / 22;
        yield return new WaitForSeconds(0.2f);
        PnchWord.GetComponent<GUIText>().fontSize = Screen.width / 24;
        yield return new WaitForSeconds(0.5f);

        isShowingWord = false;
    }

    /// <summary>
    /// Creates the praise popup above the points popup (y 0.8) at width/25, picks one of eleven
    /// words with its matching voice clip, schedules the popup's removal and starts the size pulse.
    /// </summary>
    void ShowEWords()
    {
        
        print("gotPoints" + gotPoints);
         PnchWord = (GameObject)Instantiate(Resources.Load("PoinsEarned") as GameObject, new Vector3(0.5f,0.8f, 0), Quaternion.identity);
        PnchWord.GetComponent<GUIText>().fontSize = Screen.width / 25;
 
         // Integer Random.Range(1, 12) yields 1 to 11, so each case is equally likely and every
         // result has a case.
         switch (Random.Range(1,12))
               {              
        
            case 1:
                   PnchWord.GetComponent<GUIText>().text = "PERFECT!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Perfect"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;

        
            case 2:
                    PnchWord.GetComponent<GUIText>().text = "REMARKABLE!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Remarakable"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                   

            case 3:
                        PnchWord.GetComponent<GUIText>().text = "SUPERB!";
                        if (mute.mute1 == false)
                        {
                            AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Superb"), GameObject.Find("BGMusic").transform.position);

                        }
                        break;


            case 4:
                    PnchWord.GetComponent<GUIText>().text = "Nice Shot!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("NiceShot"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                   

            case 5:
                    PnchWord.GetComponent<GUIText>().text = "SKILLFULL!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("SkillFull"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                   
            
            case 6:
                    PnchWord.GetComponent<GUIText>().text = "FLAWLESS!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Flawless"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                   

            case 7:
                    PnchWord.GetComponent<GUIText>().text = "EXCELLENT!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Excellent"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                   

            case 8:
                    PnchWord.GetComponent<GUIText>().text = "SPLENDID!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Splendid"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                    
            
            case 9:
                    PnchWord.GetComponent<GUIText>().text = "EXPERT!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Expert"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                   

            case 10:
                    PnchWord.GetComponent<GUIText>().text = "CHAMPION!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Champion"), GameObject.Find("BGMusic").transform.position);

                    }
                    break;
                   

            case 11:
                    PnchWord.GetComponent<GUIText>().text = "FABULOUS!";
                    if (mute.mute1 == false)
                    {
                        AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Fabulous"), GameObject.Find("BGMusic").transform.position);
                    }
                    break;
                      
               }
              // Removal is scheduled before the coroutine starts. The coroutine is started by
              // name, so this string must match the LoopTextsize method name.
              Destroy(PnchWord,1.2f);
               StartCoroutine("LoopTextsize");
        
    }
    void StartCamShake()
    {
    }

    /// <summary>
    /// Turns off the main camera's CameraShake component and zeroes its local rotation; it needs a
    /// camera tagged MainCamera that carries that component.
    /// </summary>
    void StopCamShake()
    {
        Camera.main.GetComponent<CameraShake>().enabled = false;
        Camera.main.transform.localEulerAngles = new Vector3(0,0,0);
    }
	
}
