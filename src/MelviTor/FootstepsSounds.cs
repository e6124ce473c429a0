/*
 * Plays a footstep clip chosen by the touched collider's tag, with volume and pitch scaled by
 * speed that Update copies each frame from the player controller, else the horse controller.
 */
using UnityEngine;

namespace MelviTor
{
	[RequireComponent(typeof(AudioSource))]
	public class FootstepsSounds : MonoBehaviour
	{
		public PlayerController PController;
		public HorseController _horseControll;

		/// <summary>
		/// Earliest Time.time at which the next strike may play; each strike sets it 0.5 s ahead.
		/// </summary>
		private float lastTime;

		public float MovementSpeed;
		public AudioSource FootAudioSource;
		public LayerMask hitLayer;
		public bool CanPlay = true;

		void Start()
		{
			if (FootAudioSource == null) {
				FootAudioSource = gameObject.GetComponent<AudioSource> ();
			}
		}

		void Update () {
			
			if (PController == null && _horseControll == null){
				return;
			}
			if (PController != null){
				MovementSpeed = PController.CurrentSpeed;
			}
			else{
				MovementSpeed = _horseControll.speed;
			}
			
		}

		void OnTriggerEnter(Collider col) {
			if(CanPlay && Time.time > lastTime)
			{
				int x = col.gameObject.layer;
				if ((hitLayer.value & 1 << x) == 1 << x){
					lastTime = Time.time + 0.5f;
					FootStrike(col.tag);
					// Stays false until the next OnTriggerExit, so a foot resting inside a trigger
					// plays only once.
					CanPlay = false;
				}

			}
		}

		void OnTriggerExit(Collider col) {
			CanPlay = true;
		}

		public void FootStrike(string tag)
		{
			float volumeV = 1f;
			float pitch = 1f;
			if (MovementSpeed < 0.1f)
			{
				// Volume starts at 0.1 and grows by 0.35 per unit of absolute speed, capped at 1:
				// speed 2 gives 0.8, and speed -1 gives 0.45.
				volumeV = Mathf.Clamp01(0.1f + (MovementSpeed * -1f) * 0.35f);
			}
			else
			{
				volumeV = Mathf.Clamp01(0.1f + MovementSpeed * 0.35f);
			}
			if (MovementSpeed < 0.1f && MovementSpeed > -0.1f)
			{
				pitch = Mathf.Clamp01(0.77f);
			}
			else if (MovementSpeed < -0.1f)
			{
				pitch = Mathf.Clamp01(0.77f + (MovementSpeed * -1f) * 0.3f);
			}
			else
			{
				// Pitch is capped at 1, which it reaches near speed 0.77; speed 0.5 gives 0.92.
				pitch = Mathf.Clamp01(0.77f + MovementSpeed * 0.3f);
			}
			FootAudioSource.pitch = pitch;
			FootAudioSource.PlayOneShot(SelectFootSound(tag), volumeV);
		}

		AudioClip SelectFootSound(string cTag)
		{
			AudioClip result = null;
			AudioClip[] fs = new AudioClip[0];
			switch (cTag)
			{
			case "Concrete":
				fs = Sounds.Instance.FootstepsConcrete;
				break;
			case "Dirty":
				fs = Sounds.Instance.FootstepsDirty;
				break;
			case "Forest":
				fs = Sounds.Instance.FootstepsForest;
				break;
			case "Gravel":
				fs = Sounds.Instance.FootstepsGravel;
				break;
			case "Metal":
				fs = Sounds.Instance.FootstepsMetal;
				break;
			case "Wood":
				fs = Sounds.Instance.FootstepsWood;
				break;
			}
			
			// A tag not matched by any case leaves the array empty, so null is returned.
			if (fs.Length > 0)
			{
				result = fs[Random.Range(0, fs.Length)];
			}
			return result;			
		}
	}
}
