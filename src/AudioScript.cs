/*
 * Holds all game sounds. Awake adds one AudioSource per clip to this object, and playMusic maps an
 * integer code to one of those sources. Other scripts find this on HudCamera and call playMusic,
 * playButtonClickSound and stopWalkingSound. Sounds start only while StaticVariables.soundsEnabled
 * is true. Most codes skip Play if that source is already playing, so repeated calls don't restart
 * the clip. Because Awake runs before the Start of scene objects, the sources exist before callers
 * look them up.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{


    public AudioClip AnimalDeathClip, WildDeathClip, bgMusic, LionDeathClip, LionAttackClip, LionEatingClip,
        buttonClick, cubMoveClip, LionRoaringClip, CameraMoveClip, AnimalSoundClip, InitialSoundClip;

    AudioSource AnimalDeathSource, WildDeathSource, bgMusicAudioSource, LionDeathSource, LionAttackSource, LionEatingSource,
      buttonClickSource, cubMoveSource, LionRoaringSource, CameraMoveSource, InitialSoundSource;
	public AudioClip crashClip1, crashClip2;
	AudioSource crashSource1,crashSource2;

    AudioSource AnimalSoundSource;

    void Start()
    {

    }

    /// <summary>
    /// Each call adds a new AudioSource to this object, so every clip gets its own source and
    /// different sounds can overlap. The string overload of AddComponent returns a Component, which
    /// is why the result is cast.
    /// </summary>
    AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol)
    {


        AudioSource ret = (AudioSource)gameObject.AddComponent("AudioSource");
        ret.clip = clip;
        ret.loop = loop;
        ret.playOnAwake = playAwake;
        ret.volume = vol;


        return ret;
    }

    void Awake()
    {

        // Background music, cub movement and camera movement are the looping sources. They keep
        // repeating until Stop is called.
        bgMusicAudioSource = getAudioSource(bgMusic, true, true, 0.5f);

        AnimalDeathSource = getAudioSource(AnimalDeathClip, false, false, 0.5f);
        WildDeathSource = getAudioSource(WildDeathClip, false, false, 0.5f);
        LionDeathSource = getAudioSource(LionDeathClip, false, false, 0.5f);
        LionAttackSource = getAudioSource(LionAttackClip, false, false, 0.5f);
        InitialSoundSource = getAudioSource(InitialSoundClip, false, false, 1.0f);
        LionEatingSource = getAudioSource(LionEatingClip, false, false, 1.0f);
        cubMoveSource = getAudioSource(cubMoveClip, true, true, 0.5f);
        LionRoaringSource = getAudioSource(LionRoaringClip, false, false, 1.0f);
        CameraMoveSource = getAudioSource(CameraMoveClip, true, true, 1.0f);
        AnimalSoundSource = getAudioSource(AnimalSoundClip, false, false, 0.5f);
        crashSource1 = getAudioSource(crashClip1, false, false, 0.5f);
        crashSource2 = getAudioSource(crashClip2, false, false, 0.5f);

        // The click plays at one fifth of the other effects' usual 0.5 volume.
        buttonClickSource = getAudioSource(buttonClick, false, false, 0.1f);

    }


    /// <summary>
    /// Codes: 0 animal death, 1 lion death, 2 eating, 3 attack, 4 initial, 5 cub move, 6 roar, 7
    /// camera move, 9 animal sound, 10 and 15 crashes, 11 wild death, -1 background. Any other
    /// code, such as 8, does nothing.
    /// </summary>
    public void playMusic(int code)
    {

        if (StaticVariables.soundsEnabled)
        {
            if (code == 0)
            {
                if (!AnimalDeathSource.isPlaying)
                {
                    AnimalDeathSource.Play();
                }
              
            }
            else if (code == 1)
            {
                if (!LionDeathSource.isPlaying)
                {
                    LionDeathSource.Play();
                }
               
            }
            else if (code == 3)
            {
                if (!LionAttackSource.isPlaying)
                {
                    LionAttackSource.Play();
                }
               
            }
            else if (code == 4)
            {
                if (!InitialSoundSource.isPlaying)
                {
                    InitialSoundSource.Play();
                }
               
            }
            else if (code == 2)
            {
                if (!LionEatingSource.isPlaying)
                {
                    LionEatingSource.Play();
                }
            }
            else if (code == -1)
            {

                // There is no isPlaying check here, so code -1 restarts the music from the
                // beginning.
                bgMusicAudioSource.Play();
               
            }
            else if (code == 5)
            {
                if (!cubMoveSource.isPlaying)
                {
                    cubMoveSource.Play();
                }
              

            }
            else if (code == 6)
            {
                if (!LionRoaringSource.isPlaying)
                {
                    LionRoaringSource.Play();
                }
                

            }
            else if (code == 7)
            {
                if (!CameraMoveSource.isPlaying)
                {
                    CameraMoveSource.Play();
                }
               

            }
            else if (code == 9)
            {
                if (!AnimalSoundSource.isPlaying)
                {
                  
                    AnimalSoundSource.Play();
                }
                
            }
			else if (code == 10)
            {
				if (!crashSource1.isPlaying)
                {
					
                   	crashSource1.Play();
                }
                
            }
			else if (code == 15)
			{
				if (!crashSource2.isPlaying)
				{
					
					crashSource2.Play();
				}
				
			}
			else if (code == 11)
			{
				if (!WildDeathSource.isPlaying)
				{
					
					WildDeathSource.Play();
				}
              
			}
			


        }
		else if (code == -2)
		{
			// This branch belongs to the soundsEnabled test, so -2 stops the music only while
			// sounds are disabled. With sounds on, -2 matches no branch.
			bgMusicAudioSource.Stop();
		}




    }


    public void playButtonClickSound()
    {
        if (StaticVariables.soundsEnabled)
        {
            // There is no isPlaying check, so each rapid click restarts the click sound.
            buttonClickSource.Play();
        }
    }

    /// <summary>
    /// Stops the two looping movement sounds whether or not sounds are enabled.
    /// </summary>
    public void stopWalkingSound()
    {
        cubMoveSource.Stop();
        CameraMoveSource.Stop();
    }


}
