// Small working replacement of YEngine's Sound (the game maker's own engine, which is not
// available): plays named cues as SoundEffects loaded through Engine.Content and holds the
// background song the game hands to MediaPlayer. Written from the game's calls; this is not the
// engine's own code.
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using StubContent;

namespace YEngine
{
    /// <summary>
    /// The game's sounds: one-shot cues by name and a background song.
    /// </summary>
    public class Sound
    {
        #region Fields

        /// <summary>
        /// Where the cues are, under the engine's content root.
        /// </summary>
        private const string cueFolder = "Content/Audio/";

        private readonly Dictionary<string, SoundEffect> cues = new Dictionary<string, SoundEffect>();
        private readonly List<SoundEffectInstance> instances = new List<SoundEffectInstance>();
        private string backGroundSound;
        private bool playBackgroundInLoop;

        /// <summary>
        /// The background song, for MediaPlayer.Play. Never null: silent until BackGroundSound
        /// names a song.
        /// </summary>
        public Song mBackgroundMusic;

        #endregion

        #region Constructor

        /// <summary>
        /// Makes a sound object with no cue chosen and a silent background song.
        /// </summary>
        /// <param name="name">The name of the sound object.</param>
        /// <param name="screen">The screen the sounds belong to.</param>
        public Sound(string name, GameScreen screen)
        {
            Name = name;
            SoundName = "";
            mBackgroundMusic = PlaceholderContentManager.CreateSilentSong();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The name of the sound object.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The background song's asset name under the Content folder, e.g.
        /// "Audio/BackgroundMusic/Blue Sizzle". Setting it loads mBackgroundMusic.
        /// </summary>
        public string BackGroundSound
        {
            get { return backGroundSound; }
            set
            {
                backGroundSound = value;
                if (!string.IsNullOrEmpty(value) && Engine.Content != null)
                {
                    mBackgroundMusic = Engine.Content.Load<Song>("Content/" + value);
                }
            }
        }

        /// <summary>
        /// Whether the background song repeats (MediaPlayer.IsRepeating).
        /// </summary>
        public bool PlayBackgroundInLoop
        {
            get { return playBackgroundInLoop; }
            set
            {
                playBackgroundInLoop = value;
                MediaPlayer.IsRepeating = value;
            }
        }

        /// <summary>
        /// Whether a cue may play over the ones still playing; if false, PlaySound stops them
        /// first.
        /// </summary>
        public bool PlaySimultaniously { get; set; }

        /// <summary>
        /// Whether the engine may dispose the sound object; nothing is disposed here.
        /// </summary>
        public bool IsDisposable { get; set; }

        /// <summary>
        /// The cue PlaySound plays. Returned exactly as set; PlaySound does not change it.
        /// </summary>
        public string SoundName { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Plays the cue named by SoundName once. A cue with no sound file plays silence; a cue
        /// that finds every voice busy is skipped.
        /// </summary>
        public void PlaySound()
        {
            if (string.IsNullOrEmpty(SoundName))
            {
                return;
            }

            RemoveFinished();
            if (!PlaySimultaniously)
            {
                foreach (SoundEffectInstance playing in instances)
                {
                    playing.Stop();
                }

                RemoveFinished();
            }

            SoundEffectInstance instance = GetCue(SoundName).CreateInstance();
            try
            {
                instance.Play();
            }
            catch (InstancePlayLimitException)
            {
                // Every voice is busy: this cue is skipped, as a full mixer would drop it.
                instance.Dispose();
                return;
            }

            instances.Add(instance);
        }

        /// <summary>
        /// Pauses the cues that are playing.
        /// </summary>
        public void PauseSound()
        {
            foreach (SoundEffectInstance instance in instances)
            {
                if (instance.State == SoundState.Playing)
                {
                    instance.Pause();
                }
            }
        }

        /// <summary>
        /// Resumes the cues PauseSound paused.
        /// </summary>
        public void ResumeSound()
        {
            foreach (SoundEffectInstance instance in instances)
            {
                if (instance.State == SoundState.Paused)
                {
                    instance.Resume();
                }
            }
        }

        private SoundEffect GetCue(string name)
        {
            SoundEffect cue;
            if (!cues.TryGetValue(name, out cue))
            {
                cue = Engine.Content != null
                    ? Engine.Content.Load<SoundEffect>(cueFolder + name)
                    : PlaceholderContentManager.CreateSilentSoundEffect();
                cues[name] = cue;
            }

            return cue;
        }

        private void RemoveFinished()
        {
            for (int i = instances.Count - 1; i >= 0; i--)
            {
                if (instances[i].State == SoundState.Stopped)
                {
                    instances[i].Dispose();
                    instances.RemoveAt(i);
                }
            }
        }

        #endregion
    }
}
