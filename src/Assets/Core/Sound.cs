/*
 * Plays music and sound effects loaded from Resources "Sound/<sign>" through AudioSources on the
 * owner object. The music source loops, one shared source plays one-shot effects, and each looping
 * effect gets a source of its own. The cached settings decide whether anything starts playing.
 */
using UnityEngine;

public class Sound
{
    GameObject owner;
    AudioSource music;
    AudioSource effect;

    public Sound(GameObject owner)
    {
        this.owner = owner;
        music = owner.AddComponent<AudioSource>();
        music.loop = true;
        effect = owner.AddComponent<AudioSource>();
    }

    AudioClip load(string sign)
    {
        return (AudioClip)Resources.Load("Sound/" + sign, typeof(AudioClip));
    }

    public void playMusic(string sign)
    {
        // The clip is set even when music is off, so musicOpenOrClose(true) can start it later.
        music.clip = load(sign);
        if (AppGame.app.cacheData.musicEnabled)
        {
            music.Play();
        }
    }

    public void stopMusic()
    {
        music.Stop();
        music.clip = null;
    }

    public void musicOpenOrClose(bool open)
    {
        if (open && music.clip != null)
        {
            music.Play();
        }
        else
        {
            music.Stop();
        }
    }

    public void playSoundEffct(string sign, bool loop = false)
    {
        playWarSoundEffect(sign, loop);
    }

    //循环音效各用一个AudioSource，由调用者DestoryAudio
    public AudioSource playWarSoundEffect(string sign, bool loop)
    {
        if (!AppGame.app.cacheData.soundEffctEnabled)
        {
            return null;
        }
        if (!loop)
        {
            effect.clip = load(sign);
            effect.Play();
            return effect;
        }
        AudioSource source = owner.AddComponent<AudioSource>();
        source.clip = load(sign);
        source.loop = true;
        source.Play();
        return source;
    }

    public void DestoryAudio(AudioSource source)
    {
        // Null and the shared effect source are ignored, so only the extra sources of looping
        // effects get destroyed.
        if (source != null && source != effect)
        {
            Object.Destroy(source);
        }
    }
}
