// Stand-in of the Unity engine (not Unity's code): sound and movie state, materials, bodies and
// cameras as src/ uses them. Nothing is heard, shown or simulated. See README.md.
using System.Collections.Generic;

namespace UnityEngine
{
    // A playhead on Time.time: Play starts from 0, or goes on from where Pause left it.
    internal sealed class Playback
    {
        internal bool playing;
        double start, offset;

        internal double elapsed => offset + (playing ? Time.now - start : 0);

        internal void Play()
        {
            if (playing) offset = 0;
            start = Time.now;
            playing = true;
        }

        internal void Pause()
        {
            offset = elapsed;
            playing = false;
        }

        internal void Stop()
        {
            offset = 0;
            playing = false;
        }
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        readonly Playback playback = new Playback();
        // Every clip played with PlayOneShot, in order.
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public AudioClip clip;
        public bool isPlaying => playback.playing;
        public float time => (float) playback.elapsed;

        public void Play() => playback.Play();
        public void Pause() => playback.Pause();
        public void Stop() => playback.Stop();
        public void PlayOneShot(AudioClip clip, float volumeScale) => oneShots.Add(clip);
    }

    public class Texture : Object { }

    public sealed class Texture2D : Texture { }

    public sealed class MovieTexture : Texture
    {
        readonly Playback playback = new Playback();
        readonly WWW download;

        // Seconds; below 0 while unknown, as for a downloaded movie (never decoded), which then plays
        // until paused.
        public float duration = -1;
        public readonly AudioClip audioClip = new AudioClip();

        public MovieTexture() { }
        internal MovieTexture(WWW download) { this.download = download; }

        public bool isReadyToPlay => download == null || (download.isDone && download.error == "");
        public bool isPlaying => playback.playing && (duration < 0 || playback.elapsed < duration);

        public void Play() => playback.Play();
        public void Pause() => playback.Pause();
    }

    public sealed class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider : Component { }

    public sealed class Rigidbody : Component
    {
        public bool useGravity;
    }

    public static class Physics
    {
        public static Vector3 gravity;
    }

    public sealed class Camera : Behaviour
    {
        Matrix4x4? projection;

        // OpenGL's perspective (60 degrees high, clipping at 0.3 and 1000) until a script sets one.
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (projection != null) return projection.Value.copy;
                float f = 1 / (float) System.Math.Tan(System.Math.PI / 6), n = 0.3f, r = 1000;
                var p = new Matrix4x4();
                p[0, 0] = f * Screen.height / Screen.width;
                p[1, 1] = f;
                p[2, 2] = -(r + n) / (r - n);
                p[2, 3] = -2 * r * n / (r - n);
                p[3, 2] = -1;
                return p;
            }
            set { projection = value.copy; }
        }

        // Camera space looks down -Z: the inverse of the camera's pose, with Z flipped.
        public Matrix4x4 worldToCameraMatrix => Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, -1)) * Matrix4x4.TRS(transform.position, transform.rotation, new Vector3(1, 1, 1)).inverse;
    }
}
