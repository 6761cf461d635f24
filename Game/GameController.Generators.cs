/*
 * Runs timed sequences for the game controller as coroutine objects: a looping main-menu grill
 * flare, a blinking message in the score bar, a pulsing hazard warning sound, pause toggling,
 * short one-shot clips and a high-score reset. Each generator only stores its arguments and the
 * controller, and every GetEnumerator call builds a fresh Enumerator that copies them, so each run
 * starts at state 0 with its own fields. Each MoveNext switches on _state, and Yield stores the
 * next state plus a WaitForSeconds for the coroutine runner. Returning false ends the run. The
 * enumerators coordinate with the rest of the controller only through shared controller fields
 * such as CurrentGameMode, FlashingMessage, isLoopingAudio and GameIsPaused.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

public partial class GameController : MonoBehaviour
{
	[Serializable]
	internal sealed partial class FlameGrillGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Controller whose main-menu objects and flags the flare drives; passed on to every
		/// enumerator this generator creates.
		/// </summary>
		internal GameController controller;

		public FlameGrillGenerator(GameController self_)
		{
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.FlameGrillGenerator.Enumerator(this.controller);
		}

		[Serializable]
		internal sealed partial class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Seconds before the next flare, always a whole number because Random.Range gets int
			/// arguments: Range(2, 6) gives 2 to 5, Range(5, 20) gives 5 to 19.
			/// </summary>
			internal float waitTime;

			internal Vector3 cowPiePosition;

			internal GameController controller;

			public Enumerator(GameController self_)
			{
				this.controller = self_;
			}

			/// <summary>
			/// One flare turns on the flames and plays the puff sound, then steps the cow eyes
			/// through frames 2, 3 and 4 at 0.2 s, holds 0.5 s, drops a cow pie and waits 1 or 2 s.
			/// It then puts the eyes back to frame 1 and stops the flames. State 8 picks a new gap
			/// and goes back through waitWhileOnMainMenu to state 2, so flares repeat until the
			/// mode leaves the main menu.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						this.waitTime = UnityEngine.Random.Range(2, 6);
						return this.waitWhileOnMainMenu();
					// Reached after each wait on the main menu. flamingGrill is set after the mode
					// check, so leaving the menu during the wait leaves it clear.
					case 2:
						if ( this.controller.CurrentGameMode != this.controller.GMMainMenu )
						{
							return this.waitWhileOnMainMenu();
						}
						// flamingGrill stays true from here until state 8, which runs 0.5 s after
						// the flames stop.
						this.controller.flamingGrill = true;
						this.controller.MainMenuFlames.GetComponent<ParticleEmitter>().emit = true;
						this.controller.playAudioClip(this.controller.GrillPuff, new Vector3(0, 0, 0), this.controller.SoundFXVolume, false);
						return this.Yield(3, new WaitForSeconds(0.2f));
					case 3:
						this.controller.MainMenuCowEyes.GetComponent<Renderer>().material = this.controller.MainMenuCowEyes2;
						return this.Yield(4, new WaitForSeconds(0.2f));
					case 4:
						this.controller.MainMenuCowEyes.GetComponent<Renderer>().material = this.controller.MainMenuCowEyes3;
						return this.Yield(5, new WaitForSeconds(0.2f));
					case 5:
						this.controller.MainMenuCowEyes.GetComponent<Renderer>().material = this.controller.MainMenuCowEyes4;
						return this.Yield(6, new WaitForSeconds(0.5f));
					case 6:
						this.cowPiePosition = new Vector3(-0.8f, 0.5f, 0);
						this.controller.releaseCowPie(true, this.cowPiePosition);
						// Random.Range(1, 3) with ints gives 1 or 2 seconds.
						return this.Yield(7, new WaitForSeconds(UnityEngine.Random.Range(1, 3)));
					case 7:
						this.controller.MainMenuCowEyes.GetComponent<Renderer>().material = this.controller.MainMenuCowEyes1;
						this.controller.MainMenuFlames.GetComponent<ParticleEmitter>().emit = false;
						return this.Yield(8, new WaitForSeconds(0.5f));
					case 8:
						this.controller.flamingGrill = false;
						this.waitTime = UnityEngine.Random.Range(5, 20);
						return this.waitWhileOnMainMenu();
					default:
						return false;
				}
			}

			/// <summary>
			/// Gate for the first wait and every later one. On the main menu it waits waitTime and
			/// resumes at state 2. Off the menu it marks the run finished (state 1) and ends, so no
			/// flare starts outside the menu.
			/// </summary>
			private bool waitWhileOnMainMenu()
			{
				if ( this.controller.CurrentGameMode == this.controller.GMMainMenu )
				{
					return this.Yield(2, new WaitForSeconds(this.waitTime));
				}
				this.YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Shows message, and message2 when it is not empty, in the messaging text in place of the
	/// score fields, blinking it on and off; controller.FlashingMessage lets only one flash run at
	/// a time.
	/// </summary>
	[Serializable]
	internal sealed class FlashMessageGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal string message;

		internal string message2;

		internal bool messageIsFromBetsy;

		internal GameController controller;

		public FlashMessageGenerator(string message, string message2, bool messageIsFromBetsy, GameController self_)
		{
			this.message = message;
			this.message2 = message2;
			this.messageIsFromBetsy = messageIsFromBetsy;
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.FlashMessageGenerator.Enumerator(this.message,this.message2,this.messageIsFromBetsy,this.controller);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Seconds added to the hold after the first message: 1 when message2 is empty, else 0,
			/// so a lone message stays up 3 s instead of 2.
			/// </summary>
			internal float extraDelay;

			internal string message;

			internal string message2;

			internal bool messageIsFromBetsy;

			internal GameController controller;

			public Enumerator(string message, string message2, bool messageIsFromBetsy, GameController self_)
			{
				this.message = message;
				this.message2 = message2;
				this.messageIsFromBetsy = messageIsFromBetsy;
				this.controller = self_;
			}

			/// <summary>
			/// Messages with messageIsFromBetsy blink a header in states 2 to 5, then show the
			/// first message in 7 to 11 and the second in 13 to 17, and finish at 18. Other
			/// messages jump from state 0 straight to showFirstMessage. Every state except 0, 18
			/// and the empty-message branch of 12 first checks FlashingMessage, so clearing that
			/// flag elsewhere cancels the flash at its next step.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						return this.startFlashing();
					case 2:
					case 3:
					case 4:
						if ( !this.continueFlashing() )
						{
							return false;
						}
						// Odd states show the text and even ones hide it: state 2 hides and goes
						// to 3, 3 shows and goes to 4, 4 hides and goes to 5, each for 0.25 s.
						return this.blink(_state % 2 == 1, _state + 1, 0.25f);
					case 5:
						if ( !this.continueFlashing() )
						{
							return false;
						}
						// Header stays visible 1.8 s before the real message replaces it.
						return this.blink(true, 6, 1.8f);
					case 6:
						if ( !this.continueFlashing() )
						{
							return false;
						}
						return this.showFirstMessage();
					case 7:
					case 8:
					case 9:
					case 10:
						if ( !this.continueFlashing() )
						{
							return false;
						}
						// State 7 shows, 8 hides, 9 shows and 10 hides, 0.15 s each, so with state
						// 11 the message appears three times, the last one held.
						return this.blink(_state % 2 == 1, _state + 1, 0.15f);
					case 11:
						if ( !this.continueFlashing() )
						{
							return false;
						}
						if ( this.message2 == string.Empty )
						{
							this.extraDelay = 1;
						}
						// With message2 empty, extraDelay makes this hold 3 s; otherwise it is 2
						// s.
						return this.blink(true, 12, 2 + this.extraDelay);
					case 12:
						// An empty message2 finishes here without the FlashingMessage check;
						// finishFlashing handles a cleared flag itself.
						if ( this.message2 == string.Empty )
						{
							return this.finishFlashing();
						}
						if ( !this.continueFlashing() )
						{
							return false;
						}
						// Text is still visible from state 11 when it switches to message2, which
						// then blinks in states 13 to 16 and holds 2 s in state 17.
						this.controller.GuiMessagingText.text = this.message2;
						return this.Yield(13, new WaitForSeconds(0.15f));
					case 13:
					case 14:
					case 15:
					case 16:
						if ( !this.continueFlashing() )
						{
							return false;
						}
						return this.blink(_state % 2 == 1, _state + 1, 0.15f);
					case 17:
						if ( !this.continueFlashing() )
						{
							return false;
						}
						return this.blink(true, 18, 2);
					case 18:
						return this.finishFlashing();
					default:
						return false;
				}
			}

			/// <summary>
			/// Ends at once, with nothing changed, when a Betsy message arrives while ShowMessages
			/// is 0 or another flash already holds FlashingMessage, so overlapping calls are
			/// dropped, not queued. Otherwise it takes the flag, hides the five score and save
			/// fields and enables the messaging text. Betsy messages also play MessageAudio and
			/// swap ScoringBackground to its second texture.
			/// </summary>
			private bool startFlashing()
			{
				if ( this.messageIsFromBetsy && this.controller.ShowMessages == 0 )
				{
					return false;
				}
				if ( this.controller.FlashingMessage )
				{
					return false;
				}
				this.controller.FlashingMessage = true;
				this.extraDelay = 0;
				if ( this.messageIsFromBetsy )
				{
					this.controller.playAudioClip(this.controller.MessageAudio, Vector3.zero, this.controller.SoundFXVolume, false);
					this.controller.ScoringBackground.texture = this.controller.ScoringBackground2;
				}
				this.controller.GuiSavesText1.enabled = false;
				this.controller.GuiScoreText.enabled = false;
				this.controller.GuiHeightText.enabled = false;
				this.controller.GuiSavesText2.enabled = false;
				this.controller.GuiSavesText3.enabled = false;
				this.controller.GuiMessagingText.enabled = true;
				if ( !this.messageIsFromBetsy )
				{
					return this.showFirstMessage();
				}
				// Localized header text shown first; states 2 to 5 blink it before the real
				// message.
				this.controller.GuiMessagingText.text = Language.Get("MESSAGE_FROM_BETSY");
				return this.Yield(2, new WaitForSeconds(0.25f));
			}

			/// <summary>
			/// Text stays hidden for 0.15 s after the swap; state 7 is the first to show message.
			/// </summary>
			private bool showFirstMessage()
			{
				this.controller.GuiMessagingText.enabled = false;
				this.controller.GuiMessagingText.text = this.message;
				return this.Yield(7, new WaitForSeconds(0.15f));
			}

			/// <summary>
			/// True while FlashingMessage is still set. If it was cleared, hides the message and
			/// restores the score fields, and the caller then ends the run.
			/// </summary>
			private bool continueFlashing()
			{
				if ( this.controller.FlashingMessage )
				{
					return true;
				}
				this.controller.GuiMessagingText.enabled = false;
				this.controller.showScoringFields();
				return false;
			}

			/// <summary>
			/// Sets visibility, then waits delay seconds and resumes at nextState.
			/// </summary>
			private bool blink(bool visible, int nextState, float delay)
			{
				this.controller.GuiMessagingText.enabled = visible;
				return this.Yield(nextState, new WaitForSeconds(delay));
			}

			/// <summary>
			/// Always hides the message and restores the score fields. It resets the background and
			/// releases FlashingMessage only when the flag is still set, so when the flag was
			/// cleared elsewhere neither is touched here.
			/// </summary>
			private bool finishFlashing()
			{
				bool wasFlashing = this.controller.FlashingMessage;
				if ( wasFlashing )
				{
					this.controller.ScoringBackground.texture = this.controller.ScoringBackground1;
				}
				this.controller.GuiMessagingText.enabled = false;
				this.controller.showScoringFields();
				if ( wasFlashing )
				{
					this.controller.FlashingMessage = false;
					this.YieldDefault(1);
				}
				return false;
			}
		}
	}

	/// <summary>
	/// Starts a looping warning sound for a sighted hazard and pulses its volume every 0.2 s until
	/// the hazard's y position is no longer above CurBottomYPos.
	/// </summary>
	[Serializable]
	internal sealed class MonitorForHazardSoundPlayingGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Hazard kind, compared with == against the controller's GO values; a value matching none
		/// of them starts no sound.
		/// </summary>
		internal float objectType;

		/// <summary>
		/// Captured once and not updated here, so the loop ends when CurBottomYPos reaches or
		/// passes this value, or when isLoopingAudio is cleared.
		/// </summary>
		internal float objectYPos;

		internal GameController controller;

		public MonitorForHazardSoundPlayingGenerator(float objectType, float objectYPos, GameController self_)
		{
			this.objectType = objectType;
			this.objectYPos = objectYPos;
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.MonitorForHazardSoundPlayingGenerator.Enumerator(this.objectType,this.objectYPos,this.controller);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal float currentType;

			internal float startVolume;

			/// <summary>
			/// Change per tick, a tenth of startVolume, starting negative; its sign flips after
			/// every 7 ticks.
			/// </summary>
			internal float volumeStep;

			/// <summary>
			/// Ticks taken in the current direction, kept from 1 to 7.
			/// </summary>
			internal float stepCount;

			internal float objectType;

			internal float objectYPos;

			internal GameController controller;

			public Enumerator(float objectType, float objectYPos, GameController self_)
			{
				this.objectType = objectType;
				this.objectYPos = objectYPos;
				this.controller = self_;
			}

			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						return this.startWarning();
					case 2:
						return this.pulseVolume();
					default:
						return false;
				}
			}

			/// <summary>
			/// Ends at once when sound effects are muted or another warning already holds
			/// isLoopingAudio, so only one warning loops at a time.
			/// </summary>
			private bool startWarning()
			{
				if ( this.controller.SoundFXVolume == 0 || this.controller.isLoopingAudio )
				{
					return false;
				}
				this.currentType = this.objectType;
				if ( this.currentType == this.controller.GOGrinder )
				{
					this.controller.playLoopingAudio(this.controller.GrinderSighted);
					this.controller.isLoopingAudio = true;
				}
				else if ( this.currentType == this.controller.GOGrill )
				{
					this.controller.playLoopingAudio(this.controller.Sizzle);
					this.controller.isLoopingAudio = true;
				}
				else if ( this.currentType == this.controller.GOButcher )
				{
					this.controller.playLoopingAudio(this.controller.ButcherSighted);
					this.controller.isLoopingAudio = true;
				}
				else if ( this.currentType == this.controller.GOTRex )
				{
					this.controller.playLoopingAudio(this.controller.TRexSighted);
					this.controller.isLoopingAudio = true;
				}
				else if ( this.currentType == this.controller.GOMeatFactory )
				{
					this.controller.playLoopingAudio(this.controller.MeatFactorySighted);
					this.controller.isLoopingAudio = true;
				}
				else if ( this.currentType == this.controller.GOElectricFence )
				{
					this.controller.playLoopingAudio(this.controller.ElectricFenceSighted);
					this.controller.isLoopingAudio = true;
				}
				else if ( this.currentType == this.controller.GOTornado )
				{
					this.controller.playLoopingAudio(this.controller.TornadoSighted);
					this.controller.isLoopingAudio = true;
				}
				// startVolume is read after playLoopingAudio, so it is whatever level that call
				// left. If no type matched, isLoopingAudio is still false and pulseVolume ends the
				// run on its first call.
				if ( this.controller.isLoopingAudio )
				{
					this.startVolume = this.controller.LoopingAudioSource.volume;
					this.volumeStep = -(this.startVolume / 10);
					this.stepCount = 0;
				}
				return this.pulseVolume();
			}

			/// <summary>
			/// Each tick moves the volume one step: seven steps down, then the eighth tick flips
			/// the sign and the volume climbs for seven. With startVolume 0.8 the step is -0.08, so
			/// the volume falls 0.72 to 0.24, rises 0.32 to 0.80, and repeats every 14 ticks (2.8
			/// s).
			/// </summary>
			private bool pulseVolume()
			{
				// A flag cleared elsewhere ends the pulsing without touching the volume.
				if ( !this.controller.isLoopingAudio )
				{
					this.YieldDefault(1);
					return false;
				}
				this.stepCount += 1;
				if ( !(this.stepCount <= 7) )
				{
					this.stepCount = 1;
					this.volumeStep = -this.volumeStep;
				}
				this.controller.LoopingAudioSource.volume = this.controller.LoopingAudioSource.volume + this.volumeStep;
				// Once the hazard is at or below CurBottomYPos, clears the flag so startWarning
				// can accept a new warning, and leaves stopping the sound to the stopLoopingAudio
				// coroutine. The step above is applied before this check, so the last tick still
				// changes the volume.
				if ( !(this.objectYPos > this.controller.CurBottomYPos) )
				{
					this.controller.isLoopingAudio = false;
					this.controller.StartCoroutine_Auto(this.controller.stopLoopingAudio(true));
					this.YieldDefault(1);
					return false;
				}
				return this.Yield(2, new WaitForSeconds(0.2f));
			}
		}
	}

	/// <summary>
	/// Toggles pause. It resumes when the game is already paused and pauses while pauses remain;
	/// otherwise it waits 0.3 s and flashes a notice that the limit is reached.
	/// </summary>
	[Serializable]
	internal sealed class PauseGameGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// When false, pausing sets the flags and mode but shows no pause panel and leaves
		/// Time.timeScale running.
		/// </summary>
		internal bool showPause;

		internal GameController controller;

		public PauseGameGenerator(bool showPause, GameController self_)
		{
			this.showPause = showPause;
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.PauseGameGenerator.Enumerator(this.showPause,this.controller);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal bool showPause;

			internal GameController controller;

			public Enumerator(bool showPause, GameController self_)
			{
				this.showPause = showPause;
				this.controller = self_;
			}

			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						// These four purchase and more-lives objects are hidden on every call,
						// even when the shooting-message check below skips everything else.
						this.controller.PurchaseNoAds.gameObject.SetActive(false);
						this.controller.MainMenuMoreLives.gameObject.SetActive(false);
						this.controller.PurchaseNoAdsText.gameObject.SetActive(false);
						this.controller.MainMenuMoreLivesText.gameObject.SetActive(false);
						if ( this.controller.isShowingShootingMessage )
						{
							return false;
						}
						if ( this.controller.GameIsPaused )
						{
							this.resumeGame();
							this.YieldDefault(1);
							return false;
						}
						// PauseCtr counts pauses left; at 0 the call falls through to the 0.3 s
						// wait and the notice in state 2.
						if ( this.controller.PauseCtr != 0 )
						{
							this.pauseGame();
							this.YieldDefault(1);
							return false;
						}
						return this.Yield(2, new WaitForSeconds(0.3f));
					case 2:
						this.controller.StartCoroutine_Auto(this.controller.flashMessage("You have already paused the...", "game the maximum of 3 times.", false, false));
						return false;
					default:
						return false;
				}
			}

			/// <summary>
			/// Uses up one pause, mutes the looping sources and writes the count left: PauseCtr 3
			/// becomes 2 and the text reads "2 more times.".
			/// </summary>
			private void pauseGame()
			{
				this.controller.PauseCtr = this.controller.PauseCtr - 1;
				this.setLoopVolumes(0);
				this.controller.GamePausedText.text = this.controller.PauseCtr.ToString() + " more times.";
				this.controller.playAudioClip(this.controller.ButtonClickAudio, Vector3.zero, this.controller.SoundFXVolume, false);
				if ( this.showPause )
				{
					this.controller.enableFields(this.controller.GamePausedGroup, true);
					Vector3 pausedPosition = this.controller.GamePausedGroup.position;
					pausedPosition.x = 0;
					this.controller.GamePausedGroup.position = pausedPosition;
					// timeScale 0 freezes scaled time; resumeGame restores timeScaleSpeed rather
					// than 1.
					Time.timeScale = 0;
					this.controller.MenuButtonPressed = false;
				}
				this.controller.GameIsPaused = true;
				this.controller.CurrentGameMode = this.controller.GMGamePaused;
				this.controller.MenuButtonPressed = false;
			}

			/// <summary>
			/// Always returns to GMSaveBetsy whatever the mode was before pausing. It sets every
			/// loop source to SoundFXVolume rather than the level it had when paused.
			/// </summary>
			private void resumeGame()
			{
				Time.timeScale = this.controller.timeScaleSpeed;
				this.setLoopVolumes(this.controller.SoundFXVolume);
				Vector3 hiddenPosition = this.controller.GamePausedGroup.position;
				hiddenPosition.x = 1;
				this.controller.GamePausedGroup.position = hiddenPosition;
				this.controller.enableFields(this.controller.GamePausedGroup, false);
				this.controller.GameIsPaused = false;
				this.controller.CurrentGameMode = this.controller.GMSaveBetsy;
				this.controller.MenuButtonPressed = false;
			}

			/// <summary>
			/// Each source goes through Unity's object truth check, so a missing or destroyed
			/// source is skipped.
			/// </summary>
			private void setLoopVolumes(float volume)
			{
				if ( this.controller.SizzleAudioSource )
				{
					this.controller.SizzleAudioSource.volume = volume;
				}
				if ( this.controller.MeatFactoryAudioSource )
				{
					this.controller.MeatFactoryAudioSource.volume = volume;
				}
				if ( this.controller.ElectricityAudioSource )
				{
					this.controller.ElectricityAudioSource.volume = volume;
				}
				if ( this.controller.GrinderAudioSource )
				{
					this.controller.GrinderAudioSource.volume = volume;
				}
				if ( this.controller.LoopingAudioSource )
				{
					this.controller.LoopingAudioSource.volume = volume;
				}
			}
		}
	}

	/// <summary>
	/// Plays the butcher chop clip and removes the AudioSource that playAudioClip returned about
	/// 1.9 s later: a 1.8 s wait plus the 0.1 s Destroy delay.
	/// </summary>
	[Serializable]
	internal sealed class PlayButcherChopsGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal GameController controller;

		public PlayButcherChopsGenerator(GameController self_)
		{
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.PlayButcherChopsGenerator.Enumerator(this.controller);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal AudioSource chopAudio;

			internal GameController controller;

			public Enumerator(GameController self_)
			{
				this.controller = self_;
			}

			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						this.chopAudio = this.controller.playAudioClip(this.controller.ButcherChops, new Vector3(0, 0, 0), this.controller.SoundFXVolume, false);
						return this.Yield(2, new WaitForSeconds(1.8f));
					case 2:
						// Destroy on a component removes only that AudioSource component after 0.1
						// s; its GameObject is left in place.
						UnityEngine.Object.Destroy(this.chopAudio, 0.1f);
						this.YieldDefault(1);
						return false;
					default:
						return false;
				}
			}
		}
	}

	/// <summary>
	/// Same pattern for TRexChews: a 4 s wait, then the returned source is removed 0.1 s later.
	/// </summary>
	[Serializable]
	internal sealed class PlayTRexChewsGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal GameController controller;

		public PlayTRexChewsGenerator(GameController self_)
		{
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.PlayTRexChewsGenerator.Enumerator(this.controller);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal AudioSource chewAudio;

			internal GameController controller;

			public Enumerator(GameController self_)
			{
				this.controller = self_;
			}

			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						this.chewAudio = this.controller.playAudioClip(this.controller.TRexChews, new Vector3(0, 0, 0), this.controller.SoundFXVolume, false);
						return this.Yield(2, new WaitForSeconds(4));
					case 2:
						UnityEngine.Object.Destroy(this.chewAudio, 0.1f);
						this.YieldDefault(1);
						return false;
					default:
						return false;
				}
			}
		}
	}

	/// <summary>
	/// Same pattern for TRexScreech: a 2.5 s wait, then removal 0.1 s later.
	/// </summary>
	[Serializable]
	internal sealed class PlayTRexScreechGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal GameController controller;

		public PlayTRexScreechGenerator(GameController self_)
		{
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.PlayTRexScreechGenerator.Enumerator(this.controller);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal AudioSource screechAudio;

			internal GameController controller;

			public Enumerator(GameController self_)
			{
				this.controller = self_;
			}

			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						this.screechAudio = this.controller.playAudioClip(this.controller.TRexScreech, new Vector3(0, 0, 0), this.controller.SoundFXVolume, false);
						return this.Yield(2, new WaitForSeconds(2.5f));
					case 2:
						UnityEngine.Object.Destroy(this.screechAudio, 0.1f);
						this.YieldDefault(1);
						return false;
					default:
						return false;
				}
			}
		}
	}

	/// <summary>
	/// Wipes the local score list kept under "SaveBetsy" and every SB statistic, saves, then starts
	/// closeResetHighScores.
	/// </summary>
	[Serializable]
	internal sealed class ResetHighScoresGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal GameController controller;

		public ResetHighScoresGenerator(GameController self_)
		{
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.ResetHighScoresGenerator.Enumerator(this.controller);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameController controller;

			public Enumerator(GameController self_)
			{
				this.controller = self_;
			}

			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 0:
						this.controller.HighScoresScript.ClearLocalScores("SaveBetsy");
						this.controller.SBTotalDeathsByGrill = 0;
						this.controller.SBTotalDeathsByGrinder = 0;
						this.controller.SBTotalDeathsByRoadKill = 0;
						this.controller.SBTotalDeathsByTornado = 0;
						this.controller.SBTotalDeathsByElectricFence = 0;
						this.controller.SBTotalDeathsByButcher = 0;
						this.controller.SBTotalDeathsByTRex = 0;
						this.controller.SBTotalDeathsByMeatFactory = 0;
						this.controller.SBTotalGamesPlayed = 0;
						this.controller.SBTotalScoreForAllGames = 0;
						this.controller.SBTotalOverallBounces = 0;
						this.controller.SBTotalOverallHeight = 0;
						this.controller.SBTotalOverallSaves = 0;
						this.controller.SBHighestScore = 0;
						this.controller.SBMostSavesInOneGame = 0;
						this.controller.SBLowestScore = 0;
						this.controller.SBTotalMinutesPlayed = 0;
						this.controller.SBTotalCowPies = 0;
						this.controller.SBTotalMoos = 0;
						this.controller.SBLongestTimePlayed = 0;
						this.controller.SBShortestTimePlayed = 0;
						this.controller.SBTotalHelicopters = 0;
						this.controller.SBTotalWings = 0;
						this.controller.SBTotalSprings = 0;
						this.controller.SBTotalPogoSticks = 0;
						this.controller.SBTotalHaystacks = 0;
						this.controller.SBTotalHorseCostumes = 0;
						this.controller.SBTotalHeightOneGame = 0;
						this.controller.SBTotalBouncesOneGame = 0;
						// All fields are zeroed before savePlayerPrefs runs, so that call sees
						// only cleared values.
						this.controller.savePlayerPrefs();
						this.controller.StartCoroutine_Auto(this.controller.closeResetHighScores());
						// The 1 s wait only keeps this run alive; state 2 ends it with no further
						// work.
						return this.Yield(2, new WaitForSeconds(1));
					case 2:
						this.YieldDefault(1);
						return false;
					default:
						return false;
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class SetupMainMenuGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Controller handed to each enumerator that GetEnumerator creates.
		/// </summary>
		internal GameController controller;

		public SetupMainMenuGenerator(GameController self_)
		{
			this.controller = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameController.SetupMainMenuGenerator.Enumerator(this.controller);
		}

		[Serializable]
		internal sealed partial class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal string languageCode;

			internal int menuX;

			internal Vector3 menuPosition;

			internal GameController controller;

			/// <summary>
			/// Starts at state 0 with only the controller set; languageCode, menuX and menuPosition
			/// begin at their defaults (null, 0 and the zero vector).
			/// </summary>
			public Enumerator(GameController self_)
			{
				this.controller = self_;
			}
		}
	}
}
