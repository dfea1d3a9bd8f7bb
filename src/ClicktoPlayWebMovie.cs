/*
 * Two click handlers that stream a movie from url onto the object's material. The click starts a
 * download, and the coroutine yields one frame at a time until the texture can play, then assigns
 * and starts it. The second class also routes the movie's soundtrack through the required
 * AudioSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ClicktoPlayWebMovie : MonoBehaviour
{
    public string url;
    public ClicktoPlayWebMovie()
    {
        this.url = "http://videos.example/video/Aire_et_périmètre_rappel_des_formules_(6eme).ogv";
    }
    
    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        WWW www = new WWW(this.url);
        MovieTexture movieTexture = www.movie;
        // Each click starts a fresh download with its own wait loop.
        while (!movieTexture.isReadyToPlay)
            yield return null;
        this.renderer.material.mainTexture = movieTexture;
        movieTexture.Play();
    }
    
    public virtual void Update()
    {
    }
}

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class ClicktoPlayWebMovie1 : MonoBehaviour
{
    public string url;
    public ClicktoPlayWebMovie1()
    {
        this.url = "https://videos.example/Addition/Addition.ogv";
    }
    
    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        WWW www = new WWW(this.url);
        MovieTexture movieTexture = www.movie;
        while (!movieTexture.isReadyToPlay)
            yield return null;
        this.renderer.material.mainTexture = movieTexture;
        // The movie's sound plays only through an AudioSource, which RequireComponent ensures is
        // present.
        this.audio.clip = movieTexture.audioClip;
        movieTexture.Play();
        this.audio.Play();
    }
    
    public virtual void Update()
    {
    }
}
