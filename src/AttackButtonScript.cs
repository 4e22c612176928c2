/*
 * Runs the player's attack: releasing the attack button or pressing space plays an attack
 * animation and sound chosen by the loaded level name, then swaps to the side camera. In levels 3,
 * 6 and 9 the button plays "attack2" with a roar and only swaps cameras. In the other listed
 * levels it also halves time, hides controls and bars, sets TigerAttack and schedules the eating
 * sound. The normal view comes back when the clip's length has passed or when Skip is released.
 * Sounds go through the AudioScript on HudCamera, and shared flags through StaticVariables.
 */
using UnityEngine;

public class AttackButtonScript : MonoBehaviour
{

    public GameObject SideCamera, MainCamera, Controls, AttackButton, Player, Bars, Skip;
    AudioScript mAudioScript;
    void Start()
    {
        // HudCamera must exist and carry an AudioScript when this starts, or every later sound
        // call fails on a null reference.
        mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
        // Handlers are attached only to the buttons assigned in the inspector, so either button
        // may be left empty.
        if (AttackButton != null)
        {
            AttackButton.GetComponent<DialogButton>().TouchDown_Click_Event += AttackButtonClickListener;
            AttackButton.GetComponent<DialogButton>().TouchUp_Click_Event += AttackButtonUpClickListener;

        }

        if (Skip != null)
        {
            Skip.GetComponent<DialogButton>().TouchDown_Click_Event += SkipClickListener;
            Skip.GetComponent<DialogButton>().TouchUp_Click_Event += SkipUpClickListener;

        }


    }

    System.Collections.IEnumerator Attack2End()
    {
        // WaitForSeconds counts scaled time, so the wait tracks the clip even while timeScale is
        // lowered.
        yield return new WaitForSeconds(Player.animation["attack2"].length);

        SideCamera.SetActive(false);
        MainCamera.SetActive(true);

    }


    private void AttackButtonClickListener(GameObject sender)
    {
    }

    private void AttackButtonUpClickListener(GameObject sender)
    {

        if (Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level6" || Application.loadedLevelName == "Level9")
        {
            mAudioScript.playMusic(6);
            Player.animation.Play("attack2");
            SideCamera.SetActive(true);
            MainCamera.SetActive(false);
            StartCoroutine(Attack2End());

        }

        if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5" ||
            Application.loadedLevelName == "Level7" || Application.loadedLevelName == "Level8")
        {
            // Clearing CrocodileHealth here matters to Update, where a true value starts the
            // attack branch on any level.
            StaticVariables.CrocodileHealth = false;
            Skip.SetActive(true);
			StaticVariables.TigerAttack = true;
            // At 0.5 the scene and the attack clip run at half speed; for example, a 2 second clip
            // takes 4 real seconds.
            Time.timeScale = 0.5f;
            SideCamera.SetActive(true);
            MainCamera.SetActive(false);
            Controls.SetActive(false);
            Bars.SetActive(false);
            mAudioScript.playMusic(3);
            // Invoke finds the method by its name string, so renaming EatingSound would silently
            // stop the eating sound. The 1.5 second delay is scaled time, about 3 real seconds at
            // half speed.
            Invoke("EatingSound", 1.5f);
            Player.animation.Play("attack");
			// An earlier attack's restore must not cut this one short.
			StopAllCoroutines ();
			StartCoroutine (Normalizing ());
        }


    }

    private void EatingSound()
    {
        mAudioScript.playMusic(2);
    }

    private void SkipClickListener(GameObject sender)
    {
    }


    /// <summary>
    /// Restores the normal view at once and stops the looping walk and camera sounds. A pending
    /// Normalizing still runs later and applies the same settings again.
    /// </summary>
    private void SkipUpClickListener(GameObject sender)
    {
        mAudioScript.stopWalkingSound();
        Skip.SetActive(false);
        Time.timeScale = 1f;
        SideCamera.SetActive(false);
        MainCamera.SetActive(true);
        Controls.SetActive(true);
        Bars.SetActive(true);
        Player.animation.Play("idle");


    }

	System.Collections.IEnumerator Normalizing()
	{
		// Waits the clip length in scaled time. At timeScale 0.5 this lines up with the slowed
		// attack animation.
		yield return new WaitForSeconds (Player.animation["attack"].length);
		Skip.SetActive(false);
		Time.timeScale = 1f;
		SideCamera.SetActive(false);
		MainCamera.SetActive(true);
		Controls.SetActive(true);
		Bars.SetActive(true);
		Player.animation.Play("idle");
	}

    void Update()
    {
      

        if (Input.GetKeyDown("space"))
        {
            // Unlike the button, the space key in levels 3, 6 and 9 only plays the roar and
            // "attack2", with no camera swap.
            if (Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level6" || Application.loadedLevelName == "Level9")
            {
                mAudioScript.playMusic(6);
                Player.animation.Play("attack2");

            }

            // If CrocodileHealth is true, this branch runs on any level. The branch then sets it
            // false, so a second press depends on the level name alone.
            if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level4" || StaticVariables.CrocodileHealth || Application.loadedLevelName == "Level5" ||
                Application.loadedLevelName == "Level7" || Application.loadedLevelName == "Level8")
            {
                mAudioScript.playMusic(3);
                Invoke("EatingSound", 1.0f);
                StaticVariables.CrocodileHealth = false;
                Skip.SetActive(true);
                Controls.SetActive(false);
				StaticVariables.TigerAttack = true;
                Time.timeScale = 0.5f;
                SideCamera.SetActive(true);
                MainCamera.SetActive(false);
                Bars.SetActive(false);
                Player.animation.Play("attack");
				StopAllCoroutines ();
				StartCoroutine (Normalizing ());
            }


        }

    }

}
